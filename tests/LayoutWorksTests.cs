using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DepthFirstSearch;
using GraphicsObjects;
using LayoutWorks;
using Xunit;

namespace AlveVan.Tests
{
	// Drives the tubing-layout designer as the user does: mouse events on its drawing plane
	// (positions in world inches) and the control's own commands.
	public class LayoutWorksTests : IDisposable
	{
		Form form = new Form();
		LayoutWorksControl lwc = new LayoutWorksControl();
		DrawingPlane plane;

		public LayoutWorksTests()
		{
			form.ClientSize = new Size(600, 600);
			Panel panel = new Panel();
			panel.Dock = DockStyle.Fill;
			lwc.Dock = DockStyle.Fill;
			panel.Controls.Add(lwc);
			form.Controls.Add(panel);
			form.Show();
			Application.DoEvents();
			foreach (Control c in lwc.Controls)
				if (c is DrawingPlane) plane = (DrawingPlane)c;
		}

		public void Dispose()
		{
			form.Dispose();
		}

		void Mouse(string what, MouseButtons b, float x, float y, int delta = 0)
		{
			Point d = plane.WorldToDevice(new PointF(x, y));
			typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(plane, new object[] { new MouseEventArgs(b, 1, d.X, d.Y, delta) });
		}

		void Click(float x, float y, MouseButtons b = MouseButtons.Left)
		{
			Mouse("MouseMove", MouseButtons.None, x, y);
			Mouse("MouseDown", b, x, y);
			Mouse("MouseUp", b, x, y);
		}

		Room Selected()
		{
			Plan plan = (Plan)typeof(DrawingPlane).GetField("ProjectPlan", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plane);
			return (Room)plan.SelectedObject;
		}

		void Draw(int[] corners, bool rightClickCloses)
		{
			lwc.CreateRoom();
			for (int i = 0; i < corners.Length; i += 2)
				Click(corners[i], corners[i + 1]);
			Click(corners[0], corners[1], rightClickCloses ? MouseButtons.Right : MouseButtons.Left);
		}

		// A 12' x 10' rectangle, closed on its first corner, and an L closed by a right click
		void DrawRooms()
		{
			Draw(new int[] { 24, 24, 168, 24, 168, 144, 24, 144 }, false);
			Draw(new int[] { 192, 24, 288, 24, 288, 72, 240, 72, 240, 168, 192, 168 }, true);
		}

		void SetUpTubing(float x, float y, int spacing, float manifoldX)
		{
			lwc.EditMode();
			Click(x, y);
			lwc.SetTubeSpacing(spacing);
			lwc.ChooseManifoldLocation();
			Click(manifoldX, 36);
			lwc.SetManifoldDirection("Down");
		}

		Bitmap Image()
		{
			string file = Path.GetTempFileName();
			lwc.SaveGraphicsAsImage(file, ImageFormat.Png);
			using (Bitmap b = new Bitmap(file))
			{
				File.Delete(file);
				return new Bitmap(b);
			}
		}

		static int Count(Bitmap b, Color c)
		{
			int n = 0;
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
					if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
			return n;
		}

		[Fact]
		public void DrawSelectResizePanZoomAndDeleteRooms()
		{
			Mouse("MouseMove", MouseButtons.None, 30, 54);
			Label status = (Label)lwc.Controls[0].Controls[0];
			Assert.Equal("Location: 2'-6\" ,-4'-6\"", status.Text);

			DrawRooms();
			lwc.EditMode();
			Click(100, 100);
			Assert.Equal(144 * 120, Selected().CalculateArea());
			Click(210, 150);
			Assert.Equal(96 * 48 + 48 * 96, Selected().CalculateArea());
			Click(400, 250);
			Assert.Null(Selected());

			// Drag the rectangle's lower right grip 2' right and down
			Click(100, 100);
			plane.Refresh();
			Mouse("MouseMove", MouseButtons.None, 168, 144);
			Mouse("MouseDown", MouseButtons.Left, 168, 144);
			Mouse("MouseMove", MouseButtons.Left, 192, 168);
			Mouse("MouseUp", MouseButtons.Left, 192, 168);
			Assert.Equal(168 * 144, Selected().CalculateArea());

			// Pan with the middle button, then zoom in with the wheel
			PointF before = plane.DeviceToWorld(new Point(300, 300));
			Mouse("MouseDown", MouseButtons.Middle, 100, 100);
			Cursor.Position = new Point(Cursor.Position.X + 96, Cursor.Position.Y);
			Mouse("MouseMove", MouseButtons.Middle, 100, 100);
			PointF after = plane.DeviceToWorld(new Point(300, 300));
			Assert.True(after.X < before.X - 10);
			Assert.Equal(before.Y, after.Y);
			float width = plane.DeviceToWorld(new Point(400, 300)).X - after.X;
			Mouse("MouseWheel", MouseButtons.None, 100, 100, 120);
			Assert.Equal(width / 1.2f, plane.DeviceToWorld(new Point(400, 300)).X - plane.DeviceToWorld(new Point(300, 300)).X, 1);

			Click(100, 100);
			lwc.DeleteRoom();
			Click(100, 100);
			Assert.Null(Selected());
		}

		[Fact]
		public void RunTubingInEachStyle()
		{
			DrawRooms();
			SetUpTubing(100, 100, 12, 84);
			// Double and single serpentine in turn; each length counts both circuits
			int[] lengths = new int[4];
			for (int style = 0; style < 4; style++)
			{
				lwc.SetStyle(style % 2 == 0);
				lengths[style] = lwc.RunTubing(2, 0, style == 0, style == 1, style == 2, style == 3);
			}
			Assert.Equal(new int[] { 112, 108, 116, 116 }, lengths);
			lwc.EditMode();
			Bitmap b = Image();
			Assert.True(Count(b, Color.Blue) > 0 && Count(b, Color.Brown) > 0);

			// All styles at once shows the first; another result can be picked, or none
			Click(100, 100);
			lwc.SetStyle(true);
			Assert.Equal(112, lwc.RunTubing(2, 0, true, true, true, true));
			string first = lwc.GetCircuitsAsDXFString();
			lwc.ShowResultNumber(3);
			Assert.NotEqual(first, lwc.GetCircuitsAsDXFString());
			// The right result shown as single serpentine before routing again: cells whose tube
			// would enter and leave on one side are left out, and every handle stays unique
			lwc.ShowResultNumber(1);
			lwc.SetStyle(false);
			AssertHandlesUnique(lwc.GetCircuitsAsDXFString());
			lwc.SetStyle(true);
			lwc.ClearLayout();
			Assert.DoesNotContain("POLYLINE", lwc.GetCircuitsAsDXFString());

			// Two blocked cells are left out of the layout
			lwc.AddingNegativeSpots();
			Click(36, 132);
			Click(60, 132);
			Assert.Equal(104, lwc.RunTubing(2, 0, true, false, false, false));
			// A wider spacing gives a grid without the blocked cells' row; it is shown and routed
			lwc.SetTubeSpacing(24);
			lwc.ToggleGrid();
			Assert.True(Count(Image(), Color.Blue) > 0);
			Assert.True(lwc.RunTubing(1, 0, true, false, false, false) > 0);
			lwc.ToggleGrid();
			lwc.SetTubeSpacing(12);
			lwc.ClearNegativeSpots();
			Assert.Equal(112, lwc.RunTubing(2, 0, true, false, false, false));

			SetUpTubing(210, 150, 6, 214);
			Assert.Equal(126, lwc.RunTubing(2, 0, false, false, true, false));
		}

		[Fact]
		public void ExportDxfReadItBackAsBackgroundAndPrint()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				Draw(new int[] { 24, 24, 168, 24, 168, 144, 24, 144 }, false);
				SetUpTubing(100, 100, 9, 84);
				lwc.SetStyle(false);
				Assert.True(lwc.RunTubing(2, 0, true, false, false, false) > 0);
				string dxf = lwc.GetCircuitsAsDXFString();
				Assert.StartsWith("0\nSECTION\n2\nHEADER\n", dxf);
				Assert.EndsWith("0\nENDSEC\n0\nEOF\n", dxf);
				Assert.Contains(".5\n", dxf);
				Assert.DoesNotContain(",", dxf);
				AssertHandlesUnique(dxf);

				string file = Path.GetTempFileName();
				Assert.Equal(0, Functions.ExportLinesAsDxf(file, dxf));
				BackgroundPlan plan = Functions.ImportDXF(file);
				File.Delete(file);
				lwc.DeleteRoom();
				lwc.ClearLayout();
				Assert.Equal(0, Count(Image(), Color.Gray));
				lwc.SetBackgroundDXF(plan);
				// The plan's lines lie where the room's tubing was
				Point min = plane.WorldToDevice(new PointF(24, 24)), max = plane.WorldToDevice(new PointF(168, 144));
				Bitmap background = Image();
				int grays = Count(background, Color.Gray);
				Assert.True(grays > 100);
				Assert.Equal(grays, Count(background.Clone(Rectangle.FromLTRB(min.X, min.Y, max.X + 1, max.Y + 1), background.PixelFormat), Color.Gray));

				PrintDocument doc = lwc.CreatePrintDocumentFromView();
				using (Bitmap page = new Bitmap(850, 1100))
				{
					using (Graphics g = Graphics.FromImage(page))
						typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc,
							new object[] { new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null) });
					// Drawn smoothed, so any pixel drawn on the clear page counts
					Assert.True(Count(page, Color.FromArgb(0)) < 850 * 1100 - 100);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void StopInTheRunningDialogEndsTheRouting()
		{
			Draw(new int[] { 24, 24, 264, 24, 264, 192, 24, 192 }, false);
			SetUpTubing(100, 100, 3, 144);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 300;
			bool stopped = false;
			timer.Tick += delegate
			{
				timer.Stop();
				foreach (Form f in Application.OpenForms)
					if (f is RunningTubeAlert)
						foreach (Control c in f.Controls)
							if (c is Button)
							{
								((Button)c).PerformClick();
								stopped = true;
							}
			};
			timer.Start();
			DateTime start = DateTime.Now;
			lwc.RunTubing(4, 0, true, true, true, true);
			Assert.True(stopped);
			Assert.True(DFS.STOP_TRYING);
			Assert.True((DateTime.Now - start).TotalSeconds < 5);
			foreach (Form f in Application.OpenForms)
				Assert.False(f is RunningTubeAlert);
			DFS.STOP_TRYING = false;
		}

		// Each run is a chain of neighbouring open cells, with no cell used twice, in a grid
		// ringed by blocked cells and in an open one, starting on its top row
		[Theory]
		[InlineData(DFS.Action.RightBias)]
		[InlineData(DFS.Action.LeftBias)]
		public void RoutedCircuitsKeepEveryCellOfTheirPath(DFS.Action bias)
		{
			DFS.STOP_TRYING = false;
			for (int w = 4; w <= 9; w++)
				foreach (int top in new int[] { 1, 0 })
				{
					int[,] grid = new int[w + 2, 8];
					for (int x = 0; x < w + 2; x++)
						for (int y = 0; y < 8; y++)
							grid[x, y] = (top == 1 && (x == 0 || y == 0 || x == w + 1 || y == 7)) ? -1 : 0;
					ArrayList runs = DFS.RunNormal(grid, new int[] { 1, top }, 2, w * 3, DFS.Direction.Right, bias, new int[,] { { 1, top }, { 1, top + 1 } });
					Assert.NotEmpty(runs);
					bool[,] used = new bool[w + 2, 8];
					foreach (ArrayList run in runs)
						for (int i = 0; i < run.Count; i++)
						{
							int[] c = (int[])run[i];
							Assert.False(used[c[0], c[1]] || grid[c[0], c[1]] == -1);
							used[c[0], c[1]] = true;
							if (i > 0)
								Assert.Equal(1, Math.Abs(c[0] - ((int[])run[i - 1])[0]) + Math.Abs(c[1] - ((int[])run[i - 1])[1]));
						}
				}
			// A closed-area fill of an open grid, as a single serpentine run is traced, takes
			// every cell and ends beside its start
			ArrayList fill = DFS.SearchWithStackClosedArea(new int[3, 4], new int[] { 0, 0 }, new int[] { 1, 0 }, 12, DFS.Direction.Down, bias, 1);
			Assert.Equal(12, fill.Count);
			Assert.Equal(new int[] { 1, 0 }, (int[])fill[11]);
		}

		static void AssertHandlesUnique(string dxf)
		{
			string[] lines = dxf.Split('\n');
			HashSet<string> handles = new HashSet<string>();
			for (int i = 0; i + 1 < lines.Length; i += 2)
				if (lines[i] == "5")
					Assert.True(handles.Add(lines[i + 1]), "handle " + lines[i + 1] + " used twice");
		}
	}
}
