using System;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksEquations;
using RadiantWorksProcessing;
using RadiantWorksObjects;

namespace AlveVan
{
	/// <summary>
	/// What MorePopupGUI shows under its drop list: the description of the current choice and,
	/// under a collapsible "Options" row, the option that choice has. A crawl space is with or
	/// without an insulated stem wall, a basement heated or not; each makes a space-below kind of
	/// its own (Globals.GetSpaceBelowType).
	/// </summary>
	public class MorePopupControl : System.Windows.Forms.UserControl
	{
		private MorePopupGUI owner;
		private string type;
		private Zone targetZone;
		private Room targetRoom;
		private Label lblDescription;
		private Panel btnExpand;
		private Label lblOptions;
		private CheckBox chkOption;
		private bool hasOption;
		private bool isExpanded;
		private Image collapsedImage;
		private Image expandedImage;

		public MorePopupControl(MorePopupGUI owner, string type, Project project, Zone zone, Room room)
		{
			this.owner = owner;
			this.type = type;
			targetZone = zone;
			targetRoom = room;
			isExpanded = true;
			InitializeComponent();
			SetupControls();
			SpaceControls();
		}

		private void InitializeComponent()
		{
			lblDescription = new Label();
			lblDescription.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			lblDescription.ForeColor = Color.Wheat;
			lblDescription.Location = new Point(8, 0);
			lblDescription.Size = new Size(332, 20);

			btnExpand = new Panel();
			btnExpand.BackColor = Color.Transparent;
			btnExpand.Location = new Point(8, 28);
			btnExpand.Size = new Size(16, 16);
			btnExpand.MouseUp += new MouseEventHandler(btnExpand_MouseUp);

			lblOptions = new Label();
			lblOptions.ForeColor = Color.Wheat;
			lblOptions.Location = new Point(28, 28);
			lblOptions.Size = new Size(200, 16);
			lblOptions.Text = "Options";

			chkOption = new CheckBox();
			chkOption.ForeColor = Color.Wheat;
			chkOption.Location = new Point(28, 48);
			chkOption.Size = new Size(300, 20);

			Controls.Add(lblDescription);
			Controls.Add(btnExpand);
			Controls.Add(lblOptions);
			Controls.Add(chkOption);
		}

		public void SetupControls()
		{
			chkOption.CheckedChanged -= new EventHandler(chkOption_CheckedChanged);
			hasOption = false;
			switch (type)
			{
				case "Construction":
					lblDescription.Text = Globals.GetConstructionDescription(targetZone.ConstructionType);
					break;
				case "SpaceBelow":
					lblDescription.Text = Globals.GetSpaceBelowDescription(targetRoom.SpaceBelow);
					if (IsCrawlSpace())
					{
						hasOption = true;
						chkOption.Text = "Insulated Stem Wall Perimeter";
						chkOption.Checked = targetRoom.StemWallInsulatedPerimeter;
					}
					else if (targetRoom.SpaceBelow == ASHRAE.SpaceBelowType.Basement || targetRoom.SpaceBelow == ASHRAE.SpaceBelowType.Basement_Heated)
					{
						hasOption = true;
						chkOption.Text = "Heated Basement";
						chkOption.Checked = targetRoom.HeatedIndoorSpace;
					}
					break;
				case "ProductGUI":
					lblDescription.Text = Globals.GetProductDescription(targetZone.ProductType);
					break;
			}
			chkOption.CheckedChanged += new EventHandler(chkOption_CheckedChanged);
		}

		/// <summary>
		/// Shows the options row only when the choice has an option, and the option only while
		/// expanded; the control is as tall as what it shows.
		/// </summary>
		public void SpaceControls()
		{
			btnExpand.Visible = hasOption;
			lblOptions.Visible = hasOption;
			chkOption.Visible = hasOption && isExpanded;
			int bottom = lblDescription.Bottom;
			if (hasOption)
				bottom = isExpanded ? chkOption.Bottom : btnExpand.Bottom;
			Size = new Size(340, bottom + 4);
		}

		public void SetTCImages(Image collapsed, Image expanded)
		{
			collapsedImage = collapsed;
			expandedImage = expanded;
			btnExpand.BackgroundImage = isExpanded ? expandedImage : collapsedImage;
		}

		private bool IsCrawlSpace()
		{
			return targetRoom.SpaceBelow == ASHRAE.SpaceBelowType.CrawlSpace || targetRoom.SpaceBelow == ASHRAE.SpaceBelowType.CrawlSpace_InsulatedStemWall;
		}

		private void btnExpand_MouseUp(object sender, MouseEventArgs e)
		{
			isExpanded = !isExpanded;
			SetTCImages(collapsedImage, expandedImage);
			SpaceControls();
			owner.ResizePopup();
		}

		/// <summary>
		/// Sets the room's flag and the space-below kind it makes, then recomputes as the drop
		/// list's choice does.
		/// </summary>
		private void chkOption_CheckedChanged(object sender, EventArgs e)
		{
			if (IsCrawlSpace())
				targetRoom.StemWallInsulatedPerimeter = chkOption.Checked;
			else
				targetRoom.HeatedIndoorSpace = chkOption.Checked;
			targetRoom.SpaceBelow = Globals.GetSpaceBelowType(Globals.GetSpaceBelowDescription(targetRoom.SpaceBelow), targetRoom.StemWallInsulatedPerimeter, targetRoom.HeatedIndoorSpace);

			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.SUPPLYFLUIDTEMP_MASK);
		}
	}
}
