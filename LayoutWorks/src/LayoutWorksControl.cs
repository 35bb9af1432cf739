/*
 * Hosts a DrawingPlane above a status-bar panel whose label shows cursor coordinates, and exposes
 * the plane's operations to the rest of the program. The constructor measures the bar height from
 * a 14-point font, then builds the bar and the plane; each resize keeps the bar at the bottom and
 * gives the plane the remaining area. Most public methods forward straight to the plane, with
 * SetManifoldDirection first mapping a direction name to DFS.Direction. Printing goes through a
 * PrintDocument whose page handler asks the plane to draw into the page margins.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DepthFirstSearch;
using GraphicsObjects;

namespace LayoutWorks
{
	/// <summary>
	/// User control hosting the drawing plane and a status bar showing the cursor location.
	/// </summary>
	public class LayoutWorksControl : UserControl
	{
		DrawingPlane drawingPlane;
		Panel bottomInfo;
		Label coordinatesLabel;
		/// <summary>
		/// Status bar height in pixels, fixed at construction; drawingPlaneSize is the control size
		/// minus this height.
		/// </summary>
		float statusBarHeight;
		Size drawingPlaneSize;
		private System.ComponentModel.Container components = null;
		public System.Drawing.Printing.PrintDocument printDocument;

		public LayoutWorksControl()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// These styles make the control paint itself double-buffered and redraw on every
			// resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);

			//Initializing statusBarHeight
			using(Font f = new Font("Arial",14))
			{
				using(Graphics graphics = this.CreateGraphics())
				{
					float dpiy = graphics.DpiY;
					float fontSizeInPoints = f.SizeInPoints;
					// One and a half times the font height in pixels: a 14-point font at 96 dpi is
					// 14 * 96 / 72 = 18.67 pixels, giving a 28-pixel bar.
					statusBarHeight = 1.5f * ((fontSizeInPoints * dpiy) / 72);
				}
			}

			drawingPlaneSize = new Size(Width,  (int)(Height - statusBarHeight));

			// The status bar must be set up before the drawing plane, because that setup reads
			// drawingPlaneSize.
			SetupStatusBar();
			SetupDrawingPlane();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// LayoutWorksControl
			//
			this.Name = "LayoutWorksControl";
			this.Size = new System.Drawing.Size(416, 408);

		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Skips layout while the width or the height is zero.
			if(Size.Height * Size.Width != 0)
				ResizePanels();
		}

		public void ResetTranslate()
		{
			drawingPlane.ResetTranslate();
		}

		public void UpdateCoordinates(LayoutWorks.DrawingPlane.Units units, float x, float y)
		{
			// Y is negated before display, so a stored value of -3.5 appears as 3.5m in metric
			// mode; metric values are rounded to two decimals.
			y = -1 * y;
			if (units == LayoutWorks.DrawingPlane.Units.Metric)
			{
				this.coordinatesLabel.Text = "Location: "
					+ Math.Round(x, 2) + "m " +
					", "
					+ Math.Round(y, 2) + "m";
			}
			else
			{
				// Feet-and-inches mode treats x and y as inches. With x = 30, feet = 2.5 and
				// inches = 6, shown as 2'-6"; x = -30 shows as -2'-6".
				float feet = Math.Abs(x) / 12;
				float inches = Math.Abs(x) % 12;
				float yFeet = Math.Abs(y) / 12;
				float yInches = Math.Abs(y) % 12;
				this.coordinatesLabel.Text = "Location: " + (x < 0 ? "-" : "")
					+ Math.Floor(feet) + "'-" + Math.Floor(inches) + "\"" +
					" ," + (y < 0 ? "-" : "")
					+ Math.Floor(yFeet) + "'-"
					+ Math.Floor(yInches) + "\"";
			}
		}

		private void SetupStatusBar()
		{
			bottomInfo = new Panel();
			bottomInfo.BorderStyle = BorderStyle.Fixed3D;
			bottomInfo.Location = new Point(0, Height - (int)statusBarHeight);
			bottomInfo.Size = new Size(Width, (int)statusBarHeight);
			this.Controls.Add(bottomInfo);

			coordinatesLabel = new Label();
			coordinatesLabel.Location = new Point(0, 0);
			coordinatesLabel.TextAlign = ContentAlignment.MiddleLeft;
			// The label is five bar heights wide, about 140 pixels with a 28-pixel bar.
			coordinatesLabel.Size = new Size((int)(statusBarHeight * 5), bottomInfo.Height);
			bottomInfo.Controls.Add(coordinatesLabel);
		}

		private void ResizePanels()
		{
			// This also runs when InitializeComponent sets the initial Size, before the panels
			// exist; the empty catch absorbs the null references from that call.
			try
			{
				bottomInfo.Location = new Point(0, Height - (int)statusBarHeight);
				bottomInfo.Size = new Size(Width, (int)statusBarHeight);
				drawingPlaneSize = new Size(Width, (int)(Height - statusBarHeight));
				drawingPlane.Size = new Size(drawingPlaneSize.Width, drawingPlaneSize.Height);
			}
			catch
			{
			}
		}

		public static float InchesToPixels(Graphics g, float inches)
		{
			// Both conversions use the horizontal resolution, so at 96 dpi 2 inches is 192 pixels
			// and 192 pixels is 2 inches.
			return inches * g.DpiX;
		}

		public static float PixelsToInches(Graphics g, float pixels)
		{
			return (pixels/g.DpiX);
		}
		#region Create Control

		private void SetupDrawingPlane()
		{
			if (this == null) return;
			drawingPlane = new DrawingPlane(this);
			drawingPlane.BackColor = System.Drawing.SystemColors.Window;
			drawingPlane.BorderStyle = BorderStyle.Fixed3D;
			drawingPlane.Location = new Point(0,0);
			drawingPlane.Name = "Drawing Plane";
			drawingPlane.Size = new Size(drawingPlaneSize.Width, drawingPlaneSize.Height);
			this.Controls.Add(drawingPlane);
		}
		#endregion
		//setting to create room mode
		public void CreateRoom()
		{
			drawingPlane.drawingMode = DrawingPlane.DrawingModes.CreatingRoom;
			// Clearing selections on each mode switch keeps a selection made in one mode from
			// carrying into the next.
			drawingPlane.ClearSelections();
		}

		public void EditMode()
		{
			drawingPlane.drawingMode = DrawingPlane.DrawingModes.Editing;
			drawingPlane.ClearSelections();
		}

		public void RoomArea()
		{
			drawingPlane.ShowArea();
		}

		public void ShowResultNumber(int resultNumber)
		{
			drawingPlane.ShowResultNumber(resultNumber);
		}

		public void SetTubeSpacing(int spacing)
		{
			drawingPlane.SetTubeSpacing(spacing);
		}

		public void SetManifoldDirection(string direction)
		{
			switch(direction)
			{
				case "Up":
					drawingPlane.SetManifoldDirection(DFS.Direction.Up);
					break;
				case "Down":
					drawingPlane.SetManifoldDirection(DFS.Direction.Down);
					break;
				case "Left":
					drawingPlane.SetManifoldDirection(DFS.Direction.Left);
					break;
				case "Right":
					drawingPlane.SetManifoldDirection(DFS.Direction.Right);
					break;
				// Any other name, including null, falls back to Down.
				default:
					drawingPlane.SetManifoldDirection(DFS.Direction.Down);
					break;
			}
		}

		public void ChooseManifoldLocation()
		{
			drawingPlane.ChooseManifoldLocation();
		}

		public int RunTubing(int cNum, 
			int cLength,
			bool r,
			bool l,
			bool ar,
			bool al)
		{
			return drawingPlane.RunTubing(cNum, cLength, r, l, ar, al);
		}

		public void ToggleGrid()
		{
			drawingPlane.ToggleGrid();
		}

		public void AddingNegativeSpots()
		{
			drawingPlane.AddingNegativeSpots();
		}

		public void DeleteRoom()
		{
			drawingPlane.DeleteRoom();
		}

		public string GetCircuitsAsDXFString()
		{
			return drawingPlane.GetCircuitsAsDXFString();
		}

		public void SetBackgroundDXF(BackgroundPlan bPlan)
		{
			drawingPlane.SetBackgroundPlan(bPlan);
		}

		public void ClearNegativeSpots()
		{
			drawingPlane.ClearNegativeSpots();
		}

		public void ClearLayout()
		{
			drawingPlane.ClearLayout();
		}

		/// <summary>
		/// This overload takes a single bool, so the constructor's SetStyle(ControlStyles, bool)
		/// calls still reach the base Control method.
		/// </summary>
		public void SetStyle(bool doubleSerpentine)
		{
			drawingPlane.SetStyle(doubleSerpentine);
		}

		public void ToggleRoomOutline()
		{
			drawingPlane.ToggleRoomOutline();
		}

		public void SaveGraphicsAsImage(string fileName, ImageFormat format)
		{
			drawingPlane.SaveGraphicsAsImage(fileName, format);
		}

		public System.Drawing.Printing.PrintDocument CreatePrintDocumentFromView()
		{
			// Each call creates a new PrintDocument and replaces the public field; an earlier
			// document keeps its own handler.
			printDocument = new System.Drawing.Printing.PrintDocument();
			printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage); 
			return printDocument;

		}

		private void printDocument_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// The handler leaves HasMorePages false, so each print job has one page with the plane
			// drawn into the margin bounds.
			drawingPlane.PrintView(e.Graphics, e.MarginBounds);
		}
	}
}
