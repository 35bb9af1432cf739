using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlveVan
{
	/// <summary>
	/// The picture window kept beside a popup (MorePopupGUI, FloorCoveringPopup), showing a
	/// picture of the choice; the picture is a blank placeholder.
	/// </summary>
	public class MoreOptionsPhotoWindow : Form
	{
		private PictureBox picture;

		public MoreOptionsPhotoWindow()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreOptionsPhotoWindow));
			picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.SizeMode = PictureBoxSizeMode.CenterImage;
			picture.Image = (Image)resources.GetObject("picture.Image");
			Controls.Add(picture);
			ClientSize = new Size(200, 200);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
		}
	}
}
