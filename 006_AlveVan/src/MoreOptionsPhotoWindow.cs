using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// The picture window kept beside a popup (MorePopupGUI, FloorCoveringPopup).
	/// </summary>
	public class MoreOptionsPhotoWindow : Form
	{
		public MoreOptionsPhotoWindow()
		{
			PictureBox picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.SizeMode = PictureBoxSizeMode.CenterImage;
			Controls.Add(picture);
			ClientSize = new Size(200, 200);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
		}
	}
}
