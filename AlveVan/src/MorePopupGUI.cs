/*
 * Shows a borderless, topmost popup where the user picks a construction, space-below or product
 * type for a zone or room from a filtered drop list, then writes the choice back to that zone or
 * room. The constructor wires the drag, hover and deactivate handlers. It embeds a
 * MorePopupControl whose bottom edge sets the popup height, and it creates a photo window that is
 * placed against the popup's left edge. Choosing an item stores the value, rebuilds the embedded
 * control, resizes the popup and refreshes the main form. Every resize rebuilds a rounded window
 * region.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace AlveVan
{
	public class MorePopupGUI : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Cursor offset inside the form, taken on mouse down and subtracted from the screen cursor
		/// while dragging, so the grabbed point stays under the pointer.
		/// </summary>
		private System.Drawing.Point dragPoint;
		private Project targetProject;
		private System.Windows.Forms.ImageList imageList1;
		private Zone targetZone;
		private Room targetRoom;
		/// <summary>
		/// Picks which case SetupDropList and SetVariableValue run; any value other than the three
		/// handled strings leaves the list empty and makes selections store nothing.
		/// </summary>
		private string type;
		private MorePopupControl morePopupControl;
		private ZoneInterfaceControl zoneControl;
		private RoomInterfaceControl roomControl;
		private MoreOptionsPhotoWindow photoWindow;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label PopupNameLabel;
		private System.Windows.Forms.ComboBox typeDropList;
		private System.Windows.Forms.Label closeLabel;
		/// <summary>
		/// True until the first Activated event, which uses it to place and hide the photo window
		/// once.
		/// </summary>
		bool JUST_CREATED;

		public MorePopupGUI(string label, string type, Project p, Zone z,Room r, ZoneInterfaceControl zc,RoomInterfaceControl rc)
		{
			targetProject = p;
			targetZone = z;
			targetRoom=r;
			zoneControl=zc;
			roomControl=rc;
			this.type=type;
			// Must run before the label text and handler wiring below, because it creates those
			// controls.
			InitializeComponent();

			PopupNameLabel.Text = label;
			Deactivate += new EventHandler(Popup_Deactivate);
			PopupNameLabel.MouseDown += new MouseEventHandler(PopupNameLabel_MouseDown);
			PopupNameLabel.MouseMove += new MouseEventHandler(PopupNameLabel_MouseMove);
			panel1.MouseDown += new MouseEventHandler(panel1_MouseDown);
			panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
			closeLabel.MouseEnter += new EventHandler(closeLabel_MouseEnter);
			closeLabel.MouseLeave += new EventHandler(closeLabel_MouseLeave);
			this.Activated += new EventHandler(MorePopup_Activated);

			morePopupControl = new MorePopupControl(this, type, targetProject, targetZone,targetRoom);
			// Placed at y 67, just under label3, which ends at y 64; ResizePopup derives the popup
			// height from this control's bottom edge.
			morePopupControl.Location = new Point(5, 67);
			panel1.Controls.Add(morePopupControl);
			morePopupControl.SetTCImages(imageList1.Images[0],imageList1.Images[1]);

			photoWindow = new MoreOptionsPhotoWindow();

			// Resize is hooked before ResizePopup sets the first size, so the shape is built for
			// that size too.
			this.Resize += new EventHandler(MorePopupGUI_Resize);
			// Sets the first size, which also raises Resize and builds the rounded region.
			ResizePopup();
			JUST_CREATED = true;

			SetupDropList(type);
		}

        /// <summary>
        /// Each case clears the list, adds only the entries that Globals accepts for the zone's
        /// application or construction type, then shows the current value. For SpaceBelow, each
        /// description is resolved together with the room's stem-wall and heated-space flags, so
        /// validity depends on those flags too.
        /// </summary>
        public void SetupDropList(string type)
        {
            switch (type)
            {
                case "Construction":
                    typeDropList.Items.Clear();
                    foreach (string construction in Globals.AvailableConstructions)
                    {
                        if (Globals.IsConstructionValidForApplication(Globals.GetConstructionType(construction), targetZone.ApplicationType))
                            typeDropList.Items.Add(construction);
                    }
                    // Indexes the full AvailableConstructions list by the enum's integer value, so
                    // that list's order must match the enum; for example, value 2 shows the third
                    // entry.
                    typeDropList.Text = Globals.AvailableConstructions[(int)targetZone.ConstructionType];
                    break;
                case "SpaceBelow":
                    typeDropList.Items.Clear();
                    foreach (string spaceBelow in Globals.AvailableSpaceBelow)
                    {
                        if (Globals.IsSpaceBelowValidForConstruction(Globals.GetSpaceBelowType(spaceBelow,targetRoom.StemWallInsulatedPerimeter,targetRoom.HeatedIndoorSpace), targetZone.ConstructionType))
                            typeDropList.Items.Add(spaceBelow);
                    }
                    typeDropList.Text = Globals.GetSpaceBelowDescription(targetRoom.SpaceBelow);
                    break;
                case "ProductGUI":
                    typeDropList.Items.Clear();
                    foreach (string product in Globals.AvailableProducts)
                    {
                        if (Globals.IsProductValidForApplication(Globals.GetProductType(product), targetZone.ApplicationType))
                            typeDropList.Items.Add(product);
                    }
                    typeDropList.Text = Globals.GetProductDescription(targetZone.ProductType);
                    break;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The photo window is closed only on a managed dispose.
				photoWindow.Close();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MorePopupGUI));
			this.panel1 = new System.Windows.Forms.Panel();
			this.typeDropList = new System.Windows.Forms.ComboBox();
			this.PopupNameLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.closeLabel = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SaddleBrown;
			this.panel1.Controls.Add(this.closeLabel);
			this.panel1.Controls.Add(this.typeDropList);
			this.panel1.Controls.Add(this.PopupNameLabel);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(360, 296);
			this.panel1.TabIndex = 60;
			// 
			// typeDropList
			// 
			this.typeDropList.BackColor = System.Drawing.Color.White;
			this.typeDropList.ForeColor = System.Drawing.Color.Black;
			this.typeDropList.Location = new System.Drawing.Point(88, 20);
			this.typeDropList.Name = "typeDropList";
			this.typeDropList.Size = new System.Drawing.Size(192, 21);
			this.typeDropList.TabIndex = 57;
			this.typeDropList.SelectedIndexChanged += new System.EventHandler(this.typeDropList_SelectedIndexChanged);
			// 
			// PopupNameLabel
			// 
			this.PopupNameLabel.BackColor = System.Drawing.Color.Wheat;
			this.PopupNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PopupNameLabel.Font = new System.Drawing.Font("Lucida Console", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PopupNameLabel.ForeColor = System.Drawing.Color.SaddleBrown;
			this.PopupNameLabel.Location = new System.Drawing.Point(56, 0);
			this.PopupNameLabel.Name = "PopupNameLabel";
			this.PopupNameLabel.Size = new System.Drawing.Size(256, 19);
			this.PopupNameLabel.TabIndex = 56;
			this.PopupNameLabel.Text = "CONSTRUCTION";
			this.PopupNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.SaddleBrown;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.Wheat;
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(336, 16);
			this.label3.TabIndex = 55;
			this.label3.Text = "<---   Hit  F5  to show Typicals  ---->";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			// 
			// closeLabel
			// 
			this.closeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeLabel.ForeColor = System.Drawing.Color.White;
			this.closeLabel.Location = new System.Drawing.Point(328, 8);
			this.closeLabel.Name = "closeLabel";
			this.closeLabel.Size = new System.Drawing.Size(32, 24);
			this.closeLabel.TabIndex = 58;
			this.closeLabel.Text = "X";
			this.closeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
			// 
			// MorePopupGUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(520, 512);
			this.Controls.Add(this.panel1);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MorePopupGUI";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MoreUnderFloorPopup";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		/// <summary>
		/// Closes both windows only when Validate succeeds.
		/// </summary>
		private void label2_Click(object sender, EventArgs e)
		{
			if (this.Validate())
			{
				this.Close();
				photoWindow.Close();
			}
		}

		/// <summary>
		/// Closes only when neither lock is set, the popup is visible and the cursor is outside its
		/// bounds, so a deactivation with the pointer still over the popup keeps it open.
		/// </summary>
		private void Popup_Deactivate(object sender, EventArgs e)
		{
			//don't close if the notes window is open
			if (!Globals.AdditionalInformationWindow.LOCKED && !Globals.ErrorMessage.LOCKED)
			{
				if (this.Visible)
				{
					if (!this.Bounds.Contains(Cursor.Position))
					{
						this.Close();
						this.photoWindow.Close();
					}
				}
			}
		}
		private void PopupNameLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With the form at (100,200) and the cursor at (130,210) this stores (30,10); a later
			// cursor at (300,400) moves the form to (270,390).
			dragPoint = this.PointToClient(Cursor.Position);
		}

		private void PopupNameLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Location = new Point(Cursor.Position.X - dragPoint.X, Cursor.Position.Y - dragPoint.Y);
				// Keeps the photo window's right edge on the popup's left edge, top aligned.
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
			}
		}

		/// <summary>
		/// Same drag logic as the name label, so the whole background can be grabbed.
		/// </summary>
		private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			dragPoint = this.PointToClient(Cursor.Position);	
		}

		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Location = new Point(Cursor.Position.X - dragPoint.X, Cursor.Position.Y - dragPoint.Y);
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
			}
		}
		#endregion

		#region Methods
		public void ResizePopup()
		{
			// Width stays 360; height is the embedded control's bottom plus 20, for example a
			// bottom of 250 gives 270.
			panel1.Size = new Size(360, morePopupControl.Bottom + 20);
			this.Size = panel1.Size;

			photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
		}

		/// <summary>
		/// Forwards the refresh to whichever of the two controls was supplied; either may be null.
		/// </summary>
		public void RefreshForms()
		{
			if(zoneControl!=null)
				zoneControl.RefreshForms();

			if(roomControl!=null)
				roomControl.RefreshForms();
		}
		/// <summary>
		/// Toggles the photo window; when showing it, repositions it and reactivates the popup so
		/// the popup stays the active form.
		/// </summary>
		private void photoButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (photoWindow.Visible)
				photoWindow.Hide();
			else
			{
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
				photoWindow.Show();
				this.Activate();
			}
		}
		private void MorePopup_Activated(object sender, EventArgs e)
		{
			// Runs on the first activation only, since the flag is cleared on every activation.
			if (JUST_CREATED)
			{
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
				photoWindow.Hide();
			}
			JUST_CREATED = false;
		}
		private void MorePopupGUI_Resize(object sender, EventArgs e)
		{
			// Builds the shape as a union: the name label, a full-height body inset 20 px from
			// each side, a full-width band from y 25 to height−20, and four 40×40 quarter pies.
			// Each pie is centred 20 px in from its corner, so together they round the body's
			// corners with a 20 px radius. The label starts at y 0, so it sticks out above the
			// body, which starts at y 5.
			Region rgn = new Region();
			rgn.MakeEmpty();
			Rectangle r;
			GraphicsPath gp;

			//PopupNameLabel
			r = new Rectangle(new Point(this.ClientRectangle.X + this.PopupNameLabel.Location.X, this.ClientRectangle.Y + this.PopupNameLabel.Location.Y), this.PopupNameLabel.Size);
			gp = new GraphicsPath();
			gp.AddRectangle(r);
			rgn.Union(new Region(gp));

			//side
			r = new Rectangle(new Point(this.ClientRectangle.X + 20, this.ClientRectangle.Y + 5), new Size(this.ClientRectangle.Width - 40, this.ClientRectangle.Height - 5));
			gp = new GraphicsPath();
			gp.AddRectangle(r);
			rgn.Union(new Region(gp));

			//center
			r = new Rectangle(new Point(this.ClientRectangle.X, this.ClientRectangle.Y + 25), new Size(this.ClientRectangle.Width, this.ClientRectangle.Height - 45));
			gp = new GraphicsPath();
			gp.AddRectangle(r);
			rgn.Union(new Region(gp));

			//topleft
			gp = new GraphicsPath();
			gp.AddPie(this.ClientRectangle.X, this.ClientRectangle.Y + 5, 40, 40, 180, 90);
			rgn.Union(new Region(gp));

			//topright
			gp = new GraphicsPath();
			gp.AddPie(this.ClientRectangle.X + this.ClientRectangle.Width - 40, this.ClientRectangle.Y + 5, 40, 40, 270, 90);
			rgn.Union(new Region(gp));

			//bottomleft
			gp = new GraphicsPath();
			// Centre is at (20, height−20), which fills the gap below the centre band, ending at
			// 25+(height−45) = height−20.
			gp.AddPie(this.ClientRectangle.X, this.ClientRectangle.Y + this.ClientRectangle.Height - 40, 40, 40, 90, 90);
			rgn.Union(new Region(gp));

			//bottomright
			gp = new GraphicsPath();
			gp.AddPie(this.ClientRectangle.X + this.ClientRectangle.Width - 40, this.ClientRectangle.Y + this.ClientRectangle.Height - 40, 40, 40, 0, 90);
			rgn.Union(new Region(gp));

			//Set Region
			this.Region = rgn;
		}
		#endregion

		private void typeDropList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The value is stored first, because the embedded control rebuilds from the zone or
			// room that it shares with this popup.
			SetVariableValue();

			morePopupControl.SetupControls();
			morePopupControl.SpaceControls();
			morePopupControl.SetTCImages(imageList1.Images[0], imageList1.Images[1]);
			ResizePopup();

			// After the type changes, the nominal water temperature is recomputed and the main
			// form is refreshed with the supply fluid temperature mask.
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.SUPPLYFLUIDTEMP_MASK);
		}

		/// <summary>
		/// Converts the displayed text back into the matching enum value on the zone or room;
		/// SpaceBelow again uses the room's two flags.
		/// </summary>
		public void SetVariableValue()
		{
			switch (type)
			{
				case "Construction":
                    targetZone.ConstructionType = Globals.GetConstructionType(typeDropList.Text);
					break;
				case "SpaceBelow":
                    targetRoom.SpaceBelow = Globals.GetSpaceBelowType(typeDropList.Text, targetRoom.StemWallInsulatedPerimeter, targetRoom.HeatedIndoorSpace);
					break;
				case "ProductGUI":
                    targetZone.ProductType = Globals.GetProductType(typeDropList.Text);
					break;
			}			
		}

		private void closeLabel_Click(object sender, EventArgs e)
		{
			// Closes only the popup; the photo window is closed through Dispose.
			this.Close();
		}

		private void closeLabel_MouseEnter(object sender, EventArgs e)
		{
			Font oldFont = closeLabel.Font;
			closeLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			// The old font is disposed only after the label has switched to the new one, so the
			// label never holds a disposed font.
			oldFont.Dispose();
		}

		private void closeLabel_MouseLeave(object sender, EventArgs e)
		{
			Font oldFont = closeLabel.Font;
			closeLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			oldFont.Dispose();
		}
	}
}
