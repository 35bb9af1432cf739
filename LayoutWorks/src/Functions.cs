/*
 * Moves line geometry between DXF text files and the program. ExportLinesAsDxf writes a prepared
 * DXF string to disk as ASCII. ImportDXF reads a file as alternating group-code and value lines,
 * scans for the ENTITIES section name, then hands the same reader to ParseDXFEntities, which turns
 * LINE and POLYLINE entities into point lists on a BackgroundPlan until ENDSEC. Other entity types
 * are passed over pair by pair.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Text;
using GraphicsObjects;

namespace LayoutWorks
{
	/// <summary>
	/// abstract class for static methods that can be shared
	/// </summary>
	public abstract class Functions
	{
		/// <summary>
		/// Returns 0 on success, or -1 after showing a message when the file cannot be written; an
		/// existing file is overwritten.
		/// </summary>
		public static int ExportLinesAsDxf(string fileName, string dxfText)
		{
			try
			{
				char[] data = dxfText.ToCharArray();
				StreamWriter file = new StreamWriter(fileName, false, Encoding.ASCII);
				foreach (char c in data)
				{
					if (c.Equals('\n'))
						file.WriteLine("");
					else
						file.Write(c);
				}
				file.Flush(); file.Close();
				return 0;
			}
			catch
			{
				MessageBox.Show("Unable to save file. Make sure the file is not write protected and is not being used by another program.");
				return -1;
			}
		}

		public static BackgroundPlan ImportDXF(string fileName)
		{
			FileStream file = null;
			try
			{
				string code = "";
				string value = "";
				bool inHeader = false;
				file = System.IO.File.OpenRead(fileName);
				StreamReader reader = new StreamReader(file);
				while ((code = reader.ReadLine()) != null && (value = reader.ReadLine()) != null)
				{
					code = code.Trim();
					value = value.Trim();
					if (code.Equals("0") && value.Equals("EOF"))
						break;
					if (code.Equals("0") && value.Equals("ENDSEC") && inHeader)
						break;
					if (code.Equals("2") && value.Equals("ENTITIES"))
					{
						// Parsing continues from the reader's current position, just after the
						// ENTITIES section name; a file with no ENTITIES section yields null.
						BackgroundPlan bg = ParseDXFEntities(reader);
						file.Close();
						return bg;
					}
				}
				file.Close();
				return null;
			}
			catch
			{
				if (file != null)
					file.Close();
				MessageBox.Show("Unable to open file.");
				return null;
			}
		}

		private static BackgroundPlan ParseDXFEntities(StreamReader reader)
		{
			string code = "";
			string value = "";
			// p is reused for every point, so each point is stored as a clone; adding p itself
			// would leave every list entry sharing the last coordinates read.
			float[] p = new float[2];
			ArrayList pts = new ArrayList();
			BackgroundPlan bg = new BackgroundPlan();
			while ((code = reader.ReadLine()) != null && (value = reader.ReadLine()) != null)
			{
				code = code.Trim();
				value = value.Trim();
				if (code == "0" && value == "ENDSEC")
					break;
				if (code == "0")
				{
					switch (value)
					{
						case "LINE":
							pts.Clear();
							while ((code = reader.ReadLine()) != null && (value = reader.ReadLine()) != null)
							{
								code = code.Trim(); value = value.Trim();
								switch (code)
								{
									case "10":
									case "11":
										p[0] = (float) Convert.ToDouble(value, CultureInfo.InvariantCulture);
										break;
									case "20":
									case "21":
										// Y is stored negated, flipping the vertical axis: the
										// pairs 10=1, 20=2, 11=3, 21=4 give the points (1,-2) and
										// (3,-4).
										p[1] = -1 * (float) Convert.ToDouble(value, CultureInfo.InvariantCulture);
										pts.Add(p.Clone());
										break;
								}
								// The end point's Y is the last value a line needs, so reading
								// stops there and the outer loop resumes at the next pair.
								if (code.Equals("21")) //Dirty break :)
									break;
							}
							bg.AddLine(pts);
							break;
						case "POLYLINE":
							pts.Clear();
							// Coordinates before the first VERTEX belong to the POLYLINE header
							// and are ignored; after it each 10/20 pair adds a point until SEQEND.
							bool foundVertex = false;
							while((code = reader.ReadLine()) != null && (value = reader.ReadLine()) != null)
							{
								code = code.Trim(); value = value.Trim();
								if(value.Equals("VERTEX"))
									foundVertex = true;
								if(foundVertex)
								{
									switch (code)
									{
										case "10":
											p[0] = (float)Convert.ToDouble(value, CultureInfo.InvariantCulture);
											break;
										case "20":
											p[1] = -1 * (float) Convert.ToDouble(value, CultureInfo.InvariantCulture);
											pts.Add(p.Clone());
											break;
									}
								}
								if(value.Equals("SEQEND")) //End of polyline
									break;
							}
							bg.AddPolyLine(pts);
							break;
					}
				}
			} // End of all data
			return bg;
		}
	}
}
