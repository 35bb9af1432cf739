using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicsObjects
{
	/// <summary>
	/// Summary description for BackgroundPlan.
	/// </summary>
	public class BackgroundPlan
	{
		private ArrayList Lines;
		private ArrayList PolyLines;
		private Pen drawingPen;
		// The Pen used to draw the lines
		public BackgroundPlan() 
		{
			Lines = new ArrayList();
			PolyLines = new ArrayList();
			// The pen is a shared system pen and must not be disposed here.
			drawingPen = Pens.Gray;
		}
		public void DrawPlan(System.Drawing.Graphics g) 
		{
			// first draw all the lines
			foreach(Line l in Lines)
				g.DrawLine(drawingPen,(PointF)l.Vertecies[0],(PointF)l.Vertecies[1]);
			foreach(PolyLine pl in PolyLines)
			{
				PointF[] linePoints = new PointF[pl.Vertecies.Count];
				for(int i = 0; i < pl.Vertecies.Count; i++)
				{
					linePoints[i] = (PointF)pl.Vertecies[i];
				}
				// DrawLines needs at least two points, so a polyline with fewer vertices fails
				// here.
				g.DrawLines(drawingPen, linePoints);
			}
			
		}
		public void AddLine(ArrayList points)
		{
			Line l = new Line();
			// Each element must be a float array of at least two values; only x and y are read.
			foreach(float[] p in points)
				l.AddVertex(p);
			Lines.Add(l);
		}
		public void AddPolyLine(ArrayList points)
		{
			PolyLine pl = new PolyLine();
			foreach(float[] p in points)
				pl.AddVertex(p);
			PolyLines.Add(pl);
		}
		// ************************* Map Representation *****************************
		private class Line 
		{
			
			public ArrayList Vertecies;//points in Field space - in metric
					// because this is plan, we have only width and height
					// ignore the depth
			public Line() 
			{
				Vertecies = new ArrayList();
			}
			public void AddVertex(float[] point)
			{
				// Field-space x and y are taken as drawing coordinates with no scaling.
				Vertecies.Add(new PointF(point[0],point[1]));
			}
			
		}
		private class PolyLine
		{
			public ArrayList Vertecies;//points in Field space - in metric

			public PolyLine()
			{
				Vertecies = new ArrayList();
			}

			public void AddVertex(float[] point)
			{
				Vertecies.Add(new PointF(point[0],point[1]));
			}
		}
	}
}
