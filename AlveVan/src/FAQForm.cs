/*
 * Shows a fixed set of question-and-answer pairs in a read-only, scrollable text box that fills
 * the form. Within each pair a single CRLF separates the question line from the answer.
 * String.Join with a double CRLF puts a blank line between the pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// Help > FAQ: short answers, each about something the program itself does.
	/// </summary>
	public class FAQForm : Form
	{
		public FAQForm()
		{
			TextBox txtFAQ = new TextBox();
			// Multiline must be true for the CRLF breaks and the vertical scroll bar to take
			// effect.
			txtFAQ.Multiline = true;
			txtFAQ.ReadOnly = true;
			txtFAQ.ScrollBars = ScrollBars.Vertical;
			txtFAQ.Dock = DockStyle.Fill;
			// The answers describe menus and behaviour elsewhere in the program as plain text.
			// Nothing ties them to that code, so they must be edited by hand when those features
			// change.
			txtFAQ.Text = String.Join("\r\n\r\n", new string[] {
				"How do I enter a calculation in a number box?\r\nBegin it with \"=\", e.g. =12*14. The operands are + - * (or X, x) / and ^.",
				"How do I change the units of a project?\r\nOptions > Project Units > English or Metric converts every value of the project.",
				"How do I change what a new project starts with?\r\nOptions > Defaults: units, autosave, the opening screen, the design location, the notes and the window values. They are saved for the next start.",
				"Why am I asked to save when I start or open a project?\r\nThe current project has changes. With autosave on and a project file already saved, it is saved without asking.",
				"How do I leave a zone or a room out of the reports?\r\nEdit > Zone List, or View > Zone Options for a zone; the room list's menu (right click) for rooms.",
				"Why do some screens look wrong?\r\nThe program is laid out for a 96 DPI (100 %) screen font size; it asks at start when the screen is set otherwise."
			});
			Controls.Add(txtFAQ);
			Text = "FAQ";
			ClientSize = new Size(500, 400);
			StartPosition = FormStartPosition.CenterParent;
		}
	}
}
