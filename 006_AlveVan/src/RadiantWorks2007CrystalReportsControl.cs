using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadiantWorks2007Reports
{
	/// <summary>
	/// The reports page and its exports. This is its plain form, an empty page; the report itself
	/// and its PDF and spreadsheet exports are written by the reports issue.
	/// </summary>
	public class RadiantWorks2007CrystalReportsControl : System.Windows.Forms.UserControl
	{
		public RadiantWorks2007CrystalReportsControl()
		{
		}

		public void ExportPDF()
		{
		}

		public void ExportXLS()
		{
		}
	}
}
