using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// Help > FAQ. This is its plain form, an empty page; the questions are added by the help
	/// issue.
	/// </summary>
	public class FAQForm : Form
	{
		public FAQForm()
		{
			TextBox txtFAQ = new TextBox();
			txtFAQ.Multiline = true;
			txtFAQ.ReadOnly = true;
			txtFAQ.ScrollBars = ScrollBars.Vertical;
			txtFAQ.Dock = DockStyle.Fill;
			Controls.Add(txtFAQ);
			Text = "FAQ";
			ClientSize = new Size(500, 400);
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
