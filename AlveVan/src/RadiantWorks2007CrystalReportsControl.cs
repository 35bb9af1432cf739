using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using RadiantWorksEquations;
using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace RadiantWorks2007Reports
{
	/// <summary>
	/// The reports page: the current project's report (project information, each zone included in
	/// reports with its included rooms and its results, the project totals and the material list),
	/// built anew each time the page comes to the front, and its exports to PDF and to an Excel
	/// (.xls) sheet.
	/// </summary>
	public class RadiantWorks2007CrystalReportsControl : System.Windows.Forms.UserControl
	{
		private TextBox reportTextBox;
		// One row a line; a row of one cell is a heading, an empty row a gap. Cells are text or
		// (rounded) numbers.
		private List<object[]> report = new List<object[]>();

		static RadiantWorks2007CrystalReportsControl()
		{
			// The PDF export takes the Windows fonts under Windows, and elsewhere the DejaVu fonts.
			GlobalFontSettings.UseWindowsFontsUnderWindows = true;
			GlobalFontSettings.FallbackFontResolver = new DejaVuFontResolver();
		}

		public RadiantWorks2007CrystalReportsControl()
		{
			reportTextBox = new TextBox();
			reportTextBox.Multiline = true;
			reportTextBox.ReadOnly = true;
			reportTextBox.WordWrap = false;
			reportTextBox.ScrollBars = ScrollBars.Both;
			reportTextBox.BackColor = SystemColors.Window;
			reportTextBox.Font = new Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			reportTextBox.Dock = DockStyle.Fill;
			Controls.Add(reportTextBox);
		}

		/// <summary>
		/// Builds the report of the current project and shows it.
		/// </summary>
		public void RefreshReport()
		{
			Project project = Globals.CurrentProject;
			ASHRAE.Units units = project.ProjectUnits;
			string temp = " (" + Globals.GetLabel(units, 0) + ")";
			string area = " (" + Globals.GetLabel(units, 4) + ")";
			string load = " (" + Globals.GetLabel(units, 9) + ")";
			string volume = " (" + Globals.GetLabel(units, 5) + ")";
			report = new List<object[]>();

			report.Add(new object[] { "Project Report: " + project.ProjectInfo.ProjectName });
			Heading("Project Information");
			report.Add(new object[] { "Location", project.ProjectInfo.City, project.ProjectInfo.State });
			report.Add(new object[] { "Design Location", project.ProjectInfo.DesignCity, project.ProjectInfo.DesignState });
			report.Add(new object[] { "Job Type", project.ProjectInfo.JobType.ToString() });
			report.Add(new object[] { "Outdoor Design Temp." + temp, Math.Round(project.ProjectInfo.DesignTemp, 1) });
			report.Add(new object[] { "Altitude (" + Globals.GetLabel(units, 13) + ")", Math.Round(project.ProjectInfo.Altitude, 0) });
			report.Add(new object[] { "Designer", project.DesignerInfo.Name, project.DesignerInfo.Company, project.DesignerInfo.Phone, project.DesignerInfo.Email });
			report.Add(new object[] { "Contractor", project.ContractorInfo.Name, project.ContractorInfo.Company, project.ContractorInfo.Phone, project.ContractorInfo.Email });
			report.Add(new object[] { "Notes", project.ProjectInfo.Notes.Replace("\r", "").Replace('\n', ' ') });

			double totalArea = 0, totalLoad = 0, totalBoilerLoad = 0, totalVolume = 0;
			int zones = 0;
			foreach (Zone zone in project.ZoneList)
			{
				if (!zone.IncludeInReport)
					continue;
				zones++;
				Heading("Zone: " + zone.ZoneName);
				report.Add(new object[] { "Room", "Area" + area, "Heated Area" + area, "Load" + load });
				double zoneArea = 0, zoneHeatedArea = 0;
				foreach (Room room in zone.RoomList)
				{
					if (!room.IncludeInReport)
						continue;
					zoneArea += room.TotalArea;
					zoneHeatedArea += room.HeatedArea;
					report.Add(new object[] { room.RoomName, Math.Round(room.TotalArea, 0), Math.Round(room.HeatedArea, 0), Math.Round(room.TotalLoad, 0) });
				}
				double zoneLoad = Globals.CalculateZoneRequiredLoad(zone);
				double boilerLoad = Globals.CalculateBoilerLoadForZone(zone);
				report.Add(new object[] { "Zone Total", Math.Round(zoneArea, 0), Math.Round(zoneHeatedArea, 0), Math.Round(zoneLoad, 0) });
				report.Add(new object[0]);
				report.Add(new object[] { "Product", Globals.GetProductDescription(zone.ProductType) });
				report.Add(new object[] { "Application", Globals.GetApplicationDescription(zone.ApplicationType) });
				report.Add(new object[] { "Construction", Globals.GetConstructionDescription(zone.ConstructionType) });
				report.Add(new object[0]);
				report.Add(new object[] { "Boiler Load" + load, Math.Round(boilerLoad, 0) });
				// The fluid figures are those of the zones heated by water.
				if (!Globals.IsElectric(zone.ProductType))
				{
					report.Add(new object[] { "Supply Fluid Temp." + temp, Math.Round(zone.SupplyFluidTemp, 1) });
					report.Add(new object[] { "Delta T (" + Globals.GetLabel(units, 12) + ")", Math.Round(zone.DeltaT, 1) });
					report.Add(new object[] { "Circuits", (double)Globals.CalculateCircuitNumForZone(zone) });
					report.Add(new object[] { "Circuit Length (" + Globals.GetLabel(units, 3) + ")", Math.Round(Globals.CalculateCircuitLengthForZone(zone), 0) });
					report.Add(new object[] { "Flow (" + Globals.GetLabel(units, 10) + ")", Math.Round(Globals.CalculateZoneWaterVelocity(zone), 2) });
					report.Add(new object[] { "Head Loss (" + Globals.GetLabel(units, 7) + ")", Math.Round(Globals.CalculateHeadLossForZone(zone), 2) });
					report.Add(new object[] { "System Volume" + volume, Math.Round(Globals.CalculateSystemVolumeForZone(zone), 1) });
					totalVolume += Globals.CalculateSystemVolumeForZone(zone);
				}
				totalArea += zoneHeatedArea;
				totalLoad += zoneLoad;
				totalBoilerLoad += boilerLoad;
			}

			Heading("Project Totals");
			report.Add(new object[] { "Zones", (double)zones });
			report.Add(new object[] { "Heated Area" + area, Math.Round(totalArea, 0) });
			report.Add(new object[] { "Total Load" + load, Math.Round(totalLoad, 0) });
			report.Add(new object[] { "Boiler Load" + load, Math.Round(totalBoilerLoad, 0) });
			report.Add(new object[] { "System Volume" + volume, Math.Round(totalVolume, 1) });

			Heading("Material List");
			report.Add(new object[] { "Part No.", "Description", "Quantity" });
			foreach (Material material in AlveVan.MechanicalRoomSolutionsForm.GetProjectMaterials())
				report.Add(new object[] { material.QADNumber, material.Description, (double)material.Quantity });

			reportTextBox.Lines = FormatLines();
		}

		private void Heading(string text)
		{
			report.Add(new object[0]);
			report.Add(new object[] { text });
		}

		private static string CellText(object cell)
		{
			return cell is double ? ((double)cell).ToString("#,##0.##") : (string)cell;
		}

		/// <summary>
		/// The report as lines of text, one a row: the rows between two headings or gaps line up
		/// in columns, the numbers to the right, with the heads of the columns that hold only
		/// numbers.
		/// </summary>
		private string[] FormatLines()
		{
			string[] lines = new string[report.Count];
			int start = 0;
			while (start < report.Count)
			{
				if (report[start].Length < 2)
				{
					lines[start] = report[start].Length == 1 ? CellText(report[start][0]) : "";
					start++;
					continue;
				}
				int end = start;
				List<int> widths = new List<int>();
				List<bool> numeric = new List<bool>();
				for (; end < report.Count && report[end].Length > 1; end++)
				{
					for (int i = 0; i < report[end].Length; i++)
					{
						if (widths.Count == i)
						{
							widths.Add(0);
							numeric.Add(true);
						}
						widths[i] = Math.Max(widths[i], CellText(report[end][i]).Length);
						numeric[i] &= end == start || report[end][i] is double;
					}
				}
				for (int row = start; row < end; row++)
				{
					string line = "";
					for (int i = 0; i < report[row].Length; i++)
					{
						string text = CellText(report[row][i]);
						bool right = i > 0 && (report[row][i] is double || numeric[i]);
						line += (i > 0 ? "  " : "") + (right ? text.PadLeft(widths[i]) : text.PadRight(widths[i]));
					}
					lines[row] = line.TrimEnd();
				}
				start = end;
			}
			return lines;
		}

		public void ExportPDF()
		{
			string path = AskForPath("PDF Files (*.pdf)|*.pdf", "pdf");
			if (path == null)
				return;
			try
			{
				ExportPDF(path);
			}
			catch (Exception ex)
			{
				Globals.LogMessageToFile(DateTime.Now + " RWR:RCR ExportPDF: " + ex.Message);
				MessageBox.Show("The report could not be written to " + path + ": " + ex.Message);
			}
		}

		public void ExportXLS()
		{
			string path = AskForPath("Excel Files (*.xls)|*.xls", "xls");
			if (path == null)
				return;
			try
			{
				ExportXLS(path);
			}
			catch (Exception ex)
			{
				Globals.LogMessageToFile(DateTime.Now + " RWR:RCR ExportXLS: " + ex.Message);
				MessageBox.Show("The report could not be written to " + path + ": " + ex.Message);
			}
		}

		private static string AskForPath(string filter, string extension)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = filter;
				dialog.DefaultExt = extension;
				dialog.AddExtension = true;
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			}
		}

		/// <summary>
		/// Writes the current project's report to a PDF file: its lines in a fixed-width font, the
		/// headings in bold, the size made small enough for the longest line to fit the page.
		/// </summary>
		public void ExportPDF(string path)
		{
			RefreshReport();
			string[] lines = FormatLines();
			int longest = 1;
			foreach (string line in lines)
				longest = Math.Max(longest, line.Length);
			const double margin = 40;
			PdfDocument document = new PdfDocument();
			document.Info.Title = "Project Report: " + Globals.CurrentProject.ProjectInfo.ProjectName;
			PdfPage page = null;
			XGraphics graphics = null;
			XFont font = null, bold = null;
			double y = 0, lineHeight = 0;
			for (int i = 0; i < lines.Length; i++)
			{
				if (page == null || y + lineHeight > page.Height.Point - margin)
				{
					if (graphics != null)
						graphics.Dispose();
					page = document.AddPage();
					graphics = XGraphics.FromPdfPage(page);
					if (font == null)
					{
						// A fixed-width character is 0.6 of the font size wide.
						double size = Math.Min(9, (page.Width.Point - 2 * margin) / (longest * 0.6));
						XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.WinAnsi);
						font = new XFont("Courier New", size, XFontStyleEx.Regular, options);
						bold = new XFont("Courier New", size, XFontStyleEx.Bold, options);
						lineHeight = size * 1.4;
					}
					y = margin;
				}
				if (lines[i].Length > 0)
					graphics.DrawString(lines[i], report[i].Length == 1 ? bold : font, XBrushes.Black, margin, y + lineHeight);
				y += lineHeight;
			}
			graphics.Dispose();
			document.Save(path);
		}

		/// <summary>
		/// Writes the current project's report to an Excel (.xls) sheet: a row a report row, the
		/// numbers as numbers, the headings in bold.
		/// </summary>
		public void ExportXLS(string path)
		{
			RefreshReport();
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Report");
			ICellStyle headingStyle = workbook.CreateCellStyle();
			IFont boldFont = workbook.CreateFont();
			boldFont.Boldweight = (short)FontBoldWeight.Bold;
			headingStyle.SetFont(boldFont);
			List<int> widths = new List<int>();
			for (int i = 0; i < report.Count; i++)
			{
				IRow row = sheet.CreateRow(i);
				for (int j = 0; j < report[i].Length; j++)
				{
					ICell cell = row.CreateCell(j);
					if (report[i][j] is double)
						cell.SetCellValue((double)report[i][j]);
					else
						cell.SetCellValue((string)report[i][j]);
					if (report[i].Length == 1)
					{
						cell.CellStyle = headingStyle;
						continue;
					}
					if (widths.Count == j)
						widths.Add(8);
					widths[j] = Math.Max(widths[j], CellText(report[i][j]).Length);
				}
			}
			for (int j = 0; j < widths.Count; j++)
				sheet.SetColumnWidth(j, Math.Min(widths[j] + 2, 255) * 256);
			using (FileStream stream = File.Create(path))
				workbook.Write(stream);
		}

		/// <summary>
		/// The fonts of the PDF export where there are no Windows fonts: DejaVu Sans Mono, as
		/// Debian installs it (package fonts-dejavu-core).
		/// </summary>
		private class DejaVuFontResolver : IFontResolver
		{
			public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
			{
				return new FontResolverInfo(isBold ? "DejaVuSansMono-Bold" : "DejaVuSansMono");
			}

			public byte[] GetFont(string faceName)
			{
				return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
			}
		}
	}
}
