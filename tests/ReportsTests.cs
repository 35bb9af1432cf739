/*
 * Tests the reports page and its PDF and XLS exports against one small project that NewProject
 * builds fresh in the static Globals state before each test. The view test runs the main form's
 * report menu handler through reflection on a form whose constructor never runs. It does this
 * twice, so the second run must show the project's changed zone list. The export test reads the
 * written files back with PdfSharp and NPOI. Both tests clear the dealer parts table in finally,
 * because that table outlives the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using RadiantWorks2007Reports;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using Xunit;

namespace AlveVan.Tests
{
	/// <summary>
	/// The reports page and its exports, on a project of two zones: "Main Floor" (Kitchen 4000,
	/// Bath 1500, and a Garage left out of reports) and "Basement" (Office 2500), with a part
	/// of the project's own and a dealer's part.
	/// </summary>
	public class ReportsTests
	{
		/// <summary>
		/// Takes rooms as name and load pairs, so an odd count throws at rooms[i + 1]. Loads must
		/// be boxed doubles such as 4000.0; a boxed int fails the (double) cast.
		/// </summary>
		static Zone AddZone(string name, params object[] rooms)
		{
			Zone zone = new Zone();
			zone.ZoneName = name;
			for (int i = 0; i < rooms.Length; i += 2)
			{
				Room room = new Room();
				room.RoomName = (string)rooms[i];
				room.TotalLoad = (double)rooms[i + 1];
				room.ParentZone = zone;
				zone.RoomList.Add(room);
			}
			Globals.CurrentProject.ZoneList.Add(zone);
			return zone;
		}

		static void NewProject()
		{
			Globals.ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
			Globals.PopulateMaterialsDataSet();
			Globals.CreateNewProject();
			Globals.CurrentProject.ProjectInfo.ProjectName = "Lake House";
			// Garage is room index 2 and is kept out of reports. Its 9999 must never reach a
			// total.
			AddZone("Main Floor", "Kitchen", 4000.0, "Bath", 1500.0, "Garage", 9999.0).RoomList[2].IncludeInReport = false;
			AddZone("Basement", "Office", 2500.0);
			Globals.AddProjectMaterials("81012879", 2);
			// Clearing first leaves D-77 as the only dealer part, with the quantity 3 that the
			// reports show.
			Globals.MaterialsDataSet.RadProCustomDealerParts.Clear();
			Globals.MaterialsDataSet.RadProCustomDealerParts.Rows.Add("D-77", 3, 10.0, "Dealer thermostat");
		}

		/// <summary>
		/// The lines of the report's row that starts with the given text.
		/// </summary>
		static string Line(string[] lines, string start)
		{
			// Gives null when no line matches, which is what the Garage and Office checks assert.
			return lines.FirstOrDefault(l => l.StartsWith(start));
		}

		[Fact]
		public void ViewReportsShowsTheZonesInReportsWithTheirRoomsAndTotals()
		{
			// The saved setting is put back in finally, whatever the test's outcome.
			bool autoSave = Globals.ProjectDefaults.autoSave;
			Globals.ProjectDefaults.autoSave = false;
			try
			{
				NewProject();
				using (Form form = new Form())
				{
					// The main window's pages, the project layout in front.
					Panel content = new Panel { Dock = DockStyle.Fill };
					Panel projectPanel = new Panel { Dock = DockStyle.Fill };
					Panel reportsPanel = new Panel { Dock = DockStyle.Fill };
					RadiantWorks2007CrystalReportsControl reports = new RadiantWorks2007CrystalReportsControl { Dock = DockStyle.Fill };
					reportsPanel.Controls.Add(reports);
					content.Controls.Add(projectPanel);
					content.Controls.Add(reportsPanel);
					form.Controls.Add(content);
					form.Show();
					// Single also checks that the control holds exactly one TextBox, and it must
					// be empty before the handler runs.
					TextBox view = reports.Controls.OfType<TextBox>().Single();
					Assert.Equal("", view.Text);

					// GetUninitializedObject skips every constructor, so the test sets the three
					// private fields the handler needs. SuppressFinalize keeps the finalizer from
					// running on this half-built form.
					MainProgramForm main = (MainProgramForm)FormatterServices.GetUninitializedObject(typeof(MainProgramForm));
					GC.SuppressFinalize(main);
					FieldInfo startScreen = typeof(MainProgramForm).GetField("elementHostStartScreen", BindingFlags.Instance | BindingFlags.NonPublic);
					startScreen.SetValue(main, Activator.CreateInstance(startScreen.FieldType));
					typeof(MainProgramForm).GetField("ReportsPanel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, reportsPanel);
					typeof(MainProgramForm).GetField("radiantWorks2007CrystalReportsControl1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, reports);
					MethodInfo viewReports = typeof(MainProgramForm).GetMethod("menuItem22_Click", BindingFlags.Instance | BindingFlags.NonPublic);

					// The handler is called with a null sender.
					viewReports.Invoke(main, new object[] { null, EventArgs.Empty });
					string[] lines = view.Lines;
					Assert.Equal("Project Report: Lake House", lines[0]);
					Assert.Contains("Zone: Main Floor", lines);
					Assert.Matches(@"^Kitchen\s+100\s+100\s+4,000$", Line(lines, "Kitchen"));
					// 4,000 + 1,500 = 5,500; the Garage's 9,999 is left out.
					Assert.Matches(@"^Zone Total\s+200\s+200\s+5,500$", Line(lines, "Zone Total"));
					Assert.Null(Line(lines, "Garage"));
					Assert.Contains("Zone: Basement", lines);
					// 5,500 for Main Floor + 2,500 for Basement = 8,000.
					Assert.Matches(@"^Total Load \(BTU/h\)\s+8,000$", Line(lines, "Total Load"));
					Assert.Matches(@"^81012879\s+RFlexPipe\s+2$", Line(lines, "81012879"));
					Assert.Matches(@"^D-77\s+Dealer thermostat\s+3$", Line(lines, "D-77"));

					// Shown again after another page, the report follows the project.
					projectPanel.BringToFront();
					// Leaving the Basement zone out drops its Office and the total falls from
					// 8,000 to 5,500.
					Globals.CurrentProject.ZoneList[1].IncludeInReport = false;
					viewReports.Invoke(main, new object[] { null, EventArgs.Empty });
					lines = view.Lines;
					Assert.DoesNotContain("Zone: Basement", lines);
					Assert.Null(Line(lines, "Office"));
					Assert.Matches(@"^Total Load \(BTU/h\)\s+5,500$", Line(lines, "Total Load"));
				}
			}
			finally
			{
				Globals.ProjectDefaults.autoSave = autoSave;
				Globals.MaterialsDataSet.RadProCustomDealerParts.Clear();
			}
		}

		[Fact]
		public void ExportsWriteTheReportToPdfAndXls()
		{
			// The files have fixed names in the temp folder and are deleted in finally even when
			// an assert fails.
			string pdf = Path.Combine(Path.GetTempPath(), "ReportsTests.pdf");
			string xls = Path.Combine(Path.GetTempPath(), "ReportsTests.xls");
			try
			{
				NewProject();
				RadiantWorks2007CrystalReportsControl reports = new RadiantWorks2007CrystalReportsControl();
				reports.ExportPDF(pdf);
				reports.ExportXLS(xls);

				List<string> text = new List<string>();
				// Every string operand of every content operator is collected in page order. Each
				// whole report line is expected as one string, and text[0] is the title.
				using (PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
				{
					foreach (PdfPage page in document.Pages)
						foreach (COperator op in ContentReader.ReadContent(page).OfType<COperator>())
							text.AddRange(op.Operands.OfType<CString>().Select(s => s.Value));
				}
				Assert.Equal("Project Report: Lake House", text[0]);
				Assert.Contains("Zone: Basement", text);
				Assert.Matches(@"^Kitchen\s+100\s+100\s+4,000$", Line(text.ToArray(), "Kitchen"));
				Assert.Matches(@"^Total Load \(BTU/h\)\s+8,000$", Line(text.ToArray(), "Total Load"));
				Assert.Matches(@"^D-77\s+Dealer thermostat\s+3$", Line(text.ToArray(), "D-77"));

				ISheet sheet;
				using (FileStream stream = File.OpenRead(xls))
					sheet = new HSSFWorkbook(stream).GetSheet("Report");
				Dictionary<string, IRow> rows = new Dictionary<string, IRow>();
				// LastRowNum is the last row's index, so it is included. GetRow gives null for
				// rows that were never written. When two rows share a first-cell text, the first
				// one is kept.
				for (int i = 0; i <= sheet.LastRowNum; i++)
				{
					IRow row = sheet.GetRow(i);
					if (row != null && row.GetCell(0) != null && !rows.ContainsKey(row.GetCell(0).StringCellValue))
						rows.Add(row.GetCell(0).StringCellValue, row);
				}
				Assert.True(rows.ContainsKey("Zone: Main Floor"));
				// Column 3 of a room row holds its load as a number.
				Assert.Equal(4000, rows["Kitchen"].GetCell(3).NumericCellValue);
				Assert.False(rows.ContainsKey("Garage"));
				// The grand total is in column 1 of its row.
				Assert.Equal(8000, rows["Total Load (BTU/h)"].GetCell(1).NumericCellValue);
				Assert.Equal("RFlexPipe", rows["81012879"].GetCell(1).StringCellValue);
				Assert.Equal(3, rows["D-77"].GetCell(2).NumericCellValue);
			}
			finally
			{
				Globals.MaterialsDataSet.RadProCustomDealerParts.Clear();
				File.Delete(pdf);
				File.Delete(xls);
			}
		}
	}
}
