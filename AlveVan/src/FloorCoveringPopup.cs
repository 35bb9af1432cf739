/*
 * Implements a borderless, always-on-top popup that edits the floor covering layers of all
 * currently selected rooms at once, plus a nested control that edits one layer's R-value,
 * thickness and conductivity. Each room keeps its coverings in a SortedList keyed 0, 1, 2… in
 * layer order. The first selected room is the reference: changes are made to its list, which is
 * then cloned into the other rooms, and because SortedList.Clone is shallow the rooms share the
 * same layer objects. The user either picks a sample covering, which replaces all layers with one
 * entry built from the sample table, or adds and removes custom layers. The selected layer is
 * handed to RValueControl for editing. The add, remove and sample handlers then call
 * Globals.SetNominalWaterTemp(false) and Startup.RefreshMainForm(Globals.ENTIREROOM_MASK), while
 * value edits pass 0 instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksEquations;
using AlveVan;
using RadiantWorksObjects;
using RadiantWorksProcessing;
using StringParser;



namespace AlveVan
{
	public class FloorCoveringPopup : System.Windows.Forms.Form
	{

		#region FloorCoveringPopup Member Variables
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Cursor offset inside the form, captured on mouse-down and used while dragging to keep
		/// that point under the cursor.
		/// </summary>
		private System.Drawing.Point dragPoint;
		RadiantWorksObjects.Project targetProject;
		private System.Windows.Forms.ImageList imageList1;
		private RadiantWorksObjects.Zone targetZone;
		/// <summary>
		/// Rooms edited together, taken from Globals.CurrentSelectedRooms; element 0 is read as the
		/// reference for every list, name lookup and emittance shown.
		/// </summary>
		private System.Collections.ArrayList targetRooms;
		/// <summary>
		/// The layer selected in the list box, which is also the entity RValueControl writes to.
		/// </summary>
		private RadiantWorksObjects.HeatLossEntity targetEntity;
		private MorePopupControl morePopupControl;
		private ZoneInterfaceControl zoneControl;
		private RoomInterfaceControl roomControl;
		private MoreOptionsPhotoWindow photoWindow;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ListBox floorCoveringListBox;
		private RValueControl rvControl;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtEmittance;
		/// <summary>
		/// Emittance text captured when the box gains focus, restored if validation fails.
		/// </summary>
		private string oldValue;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbSampleCoverings;
		private System.Windows.Forms.Button btnEmittance;
		private System.Windows.Forms.GroupBox groupBox2;
		private HeatLossEntity currentLayer;
		private System.Windows.Forms.GroupBox grpCoveringInformation;
		private System.Windows.Forms.CheckBox chkCarpetLayer;
		private System.Windows.Forms.Label lblCarpetLayer;
		/// <summary>
		/// Set true at the end of construction and cleared on the first Activated event.
		/// </summary>
		bool JUST_CREATED;
        #endregion

        #region Constructor, Destructor, InitializeComponent, Delegate Functions	
        /// <summary>
        /// The rooms edited come from Globals.CurrentSelectedRooms, not from the room argument. The
        /// steps run in a fixed order: SetupCustomControls must create rvControl before
        /// SetupListView selects the first layer, because that selection's handler fills rvControl.
        /// </summary>
        public FloorCoveringPopup(RadiantWorksObjects.Project p, RadiantWorksObjects.Zone z, RadiantWorksObjects.Room r)
		{
			targetProject = p;
			targetZone = z;
			targetRooms = Globals.CurrentSelectedRooms;
			oldValue = "";
			currentLayer = null;
			InitializeComponent();
			SetupEvents();
			SetupCustomControls();
			ResizePopup();
			SetLabels();
			SetupListView();
			// Showing the room's covering in the sample list is no new choice of sample: a sample
			// picked again would be rebuilt from the table, losing its emittance and carpet edits.
			cmbSampleCoverings.SelectedIndexChanged -= new System.EventHandler(this.cmbSampleCoverings_SelectedIndexChanged);
			SetupLists();
			cmbSampleCoverings.SelectedIndexChanged += new System.EventHandler(this.cmbSampleCoverings_SelectedIndexChanged);
			this.JUST_CREATED = true;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorCoveringPopup));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnEmittance = new System.Windows.Forms.Button();
			this.cmbSampleCoverings = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.grpCoveringInformation = new System.Windows.Forms.GroupBox();
			this.lblCarpetLayer = new System.Windows.Forms.Label();
			this.chkCarpetLayer = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.floorCoveringListBox = new System.Windows.Forms.ListBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txtEmittance = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.grpCoveringInformation.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.SaddleBrown;
			this.label1.Font = new System.Drawing.Font("Corbel", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(312, 16);
			this.label1.TabIndex = 52;
			this.label1.Text = "Floor Coverings";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.SaddleBrown;
			this.label2.Font = new System.Drawing.Font("Corbel", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(312, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 53;
			this.label2.Text = "Close X";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Wheat;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.btnEmittance);
			this.panel1.Controls.Add(this.cmbSampleCoverings);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.grpCoveringInformation);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.floorCoveringListBox);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.txtEmittance);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Font = new System.Drawing.Font("Lucida Console", 9F);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(376, 464);
			this.panel1.TabIndex = 60;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(16, 128);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(344, 8);
			this.groupBox2.TabIndex = 78;
			this.groupBox2.TabStop = false;
			// 
			// btnEmittance
			// 
			this.btnEmittance.Location = new System.Drawing.Point(16, 96);
			this.btnEmittance.Name = "btnEmittance";
			this.btnEmittance.Size = new System.Drawing.Size(176, 20);
			this.btnEmittance.TabIndex = 77;
			this.btnEmittance.Text = "Top Covering Emittance";
			this.btnEmittance.Click += new System.EventHandler(this.btnEmittance_Click);
			// 
			// cmbSampleCoverings
			// 
			this.cmbSampleCoverings.BackColor = System.Drawing.Color.White;
			this.cmbSampleCoverings.Font = new System.Drawing.Font("Lucida Console", 9F);
			this.cmbSampleCoverings.ForeColor = System.Drawing.Color.Black;
			this.cmbSampleCoverings.ItemHeight = 12;
			this.cmbSampleCoverings.Location = new System.Drawing.Point(152, 64);
			this.cmbSampleCoverings.Name = "cmbSampleCoverings";
			this.cmbSampleCoverings.Size = new System.Drawing.Size(216, 20);
			this.cmbSampleCoverings.TabIndex = 76;
			this.cmbSampleCoverings.SelectedIndexChanged += new System.EventHandler(this.cmbSampleCoverings_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Wheat;
			this.label6.Font = new System.Drawing.Font("Lucida Console", 9F);
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(16, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(136, 16);
			this.label6.TabIndex = 75;
			this.label6.Text = "Sample Coverings";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// grpCoveringInformation
			// 
			this.grpCoveringInformation.Controls.Add(this.lblCarpetLayer);
			this.grpCoveringInformation.Controls.Add(this.chkCarpetLayer);
			this.grpCoveringInformation.Enabled = false;
			this.grpCoveringInformation.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold);
			this.grpCoveringInformation.ForeColor = System.Drawing.Color.Black;
			this.grpCoveringInformation.Location = new System.Drawing.Point(8, 304);
			this.grpCoveringInformation.Name = "grpCoveringInformation";
			this.grpCoveringInformation.Size = new System.Drawing.Size(360, 152);
			this.grpCoveringInformation.TabIndex = 74;
			this.grpCoveringInformation.TabStop = false;
			this.grpCoveringInformation.Text = "Custom Covering Information";
			this.grpCoveringInformation.Enter += new System.EventHandler(this.grpCoveringInformation_Enter);
			// 
			// lblCarpetLayer
			// 
			this.lblCarpetLayer.Font = new System.Drawing.Font("Lucida Console", 9F);
			this.lblCarpetLayer.Location = new System.Drawing.Point(8, 24);
			this.lblCarpetLayer.Name = "lblCarpetLayer";
			this.lblCarpetLayer.Size = new System.Drawing.Size(136, 16);
			this.lblCarpetLayer.TabIndex = 1;
			this.lblCarpetLayer.Text = "Carpet Layer";
			this.lblCarpetLayer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkCarpetLayer
			// 
			this.chkCarpetLayer.Location = new System.Drawing.Point(232, 24);
			this.chkCarpetLayer.Name = "chkCarpetLayer";
			this.chkCarpetLayer.Size = new System.Drawing.Size(16, 24);
			this.chkCarpetLayer.TabIndex = 0;
			this.chkCarpetLayer.CheckedChanged += new System.EventHandler(this.chkCarpetLayer_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(16, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(264, 24);
			this.label5.TabIndex = 71;
			this.label5.Text = "Custom Floor Covering Layers";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// floorCoveringListBox
			// 
			this.floorCoveringListBox.ItemHeight = 12;
			this.floorCoveringListBox.Location = new System.Drawing.Point(16, 184);
			this.floorCoveringListBox.Name = "floorCoveringListBox";
			this.floorCoveringListBox.Size = new System.Drawing.Size(280, 88);
			this.floorCoveringListBox.TabIndex = 68;
			this.floorCoveringListBox.SelectedIndexChanged += new System.EventHandler(this.floorCoveringListBox_SelectedIndexChanged);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.SaddleBrown;
			this.button2.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold);
			this.button2.ForeColor = System.Drawing.Color.White;
			this.button2.Location = new System.Drawing.Point(296, 208);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(72, 23);
			this.button2.TabIndex = 67;
			this.button2.Text = "Remove";
			this.button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.SaddleBrown;
			this.button1.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold);
			this.button1.ForeColor = System.Drawing.Color.White;
			this.button1.Location = new System.Drawing.Point(296, 184);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 23);
			this.button1.TabIndex = 65;
			this.button1.Text = "Add";
			this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// txtEmittance
			// 
			this.txtEmittance.BackColor = System.Drawing.Color.White;
			this.txtEmittance.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtEmittance.ForeColor = System.Drawing.Color.Black;
			this.txtEmittance.Location = new System.Drawing.Point(200, 96);
			this.txtEmittance.Name = "txtEmittance";
			this.txtEmittance.Size = new System.Drawing.Size(64, 21);
			this.txtEmittance.TabIndex = 63;
			this.txtEmittance.Text = "0";
			this.txtEmittance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(88, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(208, 32);
			this.label4.TabIndex = 56;
			this.label4.Text = "* DO NOT include subfloor or upper subfloor.";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			// 
			// FloorCoveringPopup
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(472, 536);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Lucida Console", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloorCoveringPopup";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MoreUnderFloorPopup";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.grpCoveringInformation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion



		#region Utility Functions
		/// <summary>
		/// Fills the sample combo from column 0 of Globals.SampleFloorCoverings, then sets its text
		/// from the reference room's current covering.
		/// </summary>
		void SetupLists()
		{
			cmbSampleCoverings.Items.Clear();
			for (int i = 0; i <= Globals.SampleFloorCoverings.GetUpperBound(0); i++)
			{
				// Samples whose name contains "Mudset" are listed for every product type.
				if (Globals.SampleFloorCoverings[i, 0].IndexOf("Mudset") >= 0)
				{
					cmbSampleCoverings.Items.Add(Globals.SampleFloorCoverings[i, 0]);
					continue;
				}

				// Any other sample is listed only when the zone is neither a trench heater nor a
				// wall radiator, so those two types see only the Mudset entries.
				if (targetZone.ProductType != ASHRAE.ProductType.Trench_Heater && targetZone.ProductType != ASHRAE.ProductType.Wall_Radiator)
				{
					cmbSampleCoverings.Items.Add(Globals.SampleFloorCoverings[i, 0]);
				}
			}

			// Only the first room's first covering decides the text. It is "No Floor Covering"
			// when there are none, the covering's Name when its Description is "Sample", and
			// "Custom" otherwise.
			if (((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Count <= 0)
			{
				cmbSampleCoverings.Text = "No Floor Covering";
			}
			
			foreach (HeatLossEntity fc in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Values)
			{
				if (fc.Description.Equals("Sample"))
				{
					cmbSampleCoverings.Text = fc.Name;
					return;
				}
				else
				{
					cmbSampleCoverings.Text = "Custom";
					return;
				}
			}
		}




		void SetLabels()
		{
			
		}

		/// <summary>
		/// Drag is wired on both the title label and the panel, so the borderless form can be moved
		/// from either.
		/// </summary>
		void SetupEvents()
		{
			this.Deactivate +=new EventHandler(Popup_Deactivate);
			label1.MouseDown += new MouseEventHandler(label1_MouseDown);
			label1.MouseMove += new MouseEventHandler(label1_MouseMove);
			panel1.MouseDown += new MouseEventHandler(panel1_MouseDown);
			panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
			this.Activated +=new EventHandler(FloorCoveringPopup_Activated);

			floorCoveringListBox.MouseUp += new MouseEventHandler(floorCoveringListBox_MouseUp);
			floorCoveringListBox.DoubleClick += new EventHandler(floorCoveringListBox_DoubleClick);

			txtEmittance.Enter +=new EventHandler(txtEmittance_Enter);
			txtEmittance.Validating +=new System.ComponentModel.CancelEventHandler(txtEmittance_Validating);
			txtEmittance.Validated +=new EventHandler(txtEmittance_Validated);

		}

		/// <summary>
		/// photoWindow must exist before any close or drag handler runs, since they all touch it.
		/// </summary>
		void SetupCustomControls()
		{
			photoWindow = new MoreOptionsPhotoWindow();

			// Passing a null entity makes RValueControl work on a placeholder until
			// SetTargetEntity hands it a real layer. It is placed inside grpCoveringInformation,
			// so its Parent.Parent.Parent is this form, which its Show… methods rely on.
			rvControl = new RValueControl(this.Font, targetProject, null);
			rvControl.Location = new Point(10, 50);
			rvControl.SetTCImage(imageList1.Images[0], imageList1.Images[1]);
			rvControl.TabIndex = 64;
			grpCoveringInformation.Controls.Add(rvControl);

			// The middle-dot prefix and x of 10 line this label up with RValueControl's R-Value
			// label, which uses the same prefix.
			lblCarpetLayer.Text = UnicodeCharacters.MiddleDot + "Carpet Layer";
			lblCarpetLayer.Location = new Point(10, lblCarpetLayer.Location.Y);
		}
		

		/// <summary>
		/// Rebuilds the list box from the reference room's coverings in key order and then copies
		/// that room's list into every selected room. Every method that changes coverings ends by
		/// calling this method.
		/// </summary>
		void SetupListView()
		{

			floorCoveringListBox.Items.Clear();
			foreach (System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
			{
				floorCoveringListBox.Items.Add(((HeatLossEntity)de.Value).Name.ToString());
				
			}

			// Setting SelectedIndex fires floorCoveringListBox_SelectedIndexChanged, which loads
			// the layer into rvControl and enables the group. With no layers the group stays
			// disabled, so it cannot edit a stale entity.
			if (floorCoveringListBox.Items.Count > 0)
			{
				floorCoveringListBox.SelectedIndex = 0;
			}
			else
			{
				grpCoveringInformation.Enabled = false;
			}

			// The copy is shallow: after this loop all rooms hold the same HeatLossEntity objects,
			// so an edit to targetEntity reaches every room.
			foreach (RadiantWorksObjects.Room r in targetRooms)
			{
				r.FloorCoverings = (System.Collections.SortedList)((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Clone();
			}

			// targetEntity is cleared when there are no layers, because otherwise it would still
			// point at a removed covering.
			if (floorCoveringListBox.Items.Count > 0)
				SetTargetEntity(floorCoveringListBox.Items[0].ToString());
			else
				targetEntity = null;
		}
		#endregion

        #region Event Handling
        private void label2_Click(object sender, System.EventArgs e)
		{
			// Validate checks the focused control first, so an invalid entry in a text box keeps
			// the popup open.
			if (this.Validate())
			{
				this.Close();
				photoWindow.Close();
			}
		}

		/// <summary>
		/// Closes the popup when it loses activation and the cursor is outside it. No close happens
		/// while Globals.ErrorMessage is LOCKED, so an error box shown from this form does not
		/// dismiss it.
		/// </summary>
		void Popup_Deactivate(object sender, EventArgs e)
		{										
			if(!Globals.ErrorMessage.LOCKED)
				if(this.Visible)
					if(!this.Bounds.Contains(Cursor.Position))
					{
						this.Close();
						photoWindow.Close();
					}
		}	

		void label1_MouseDown(object sender, MouseEventArgs e)
		{
			dragPoint = this.PointToClient(Cursor.Position);
		}

		void label1_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Example: pressed at client point (30, 5) with the cursor now at screen (500,
				// 300), the form moves to (470, 295). The photo window follows, flush against the
				// form's left edge.
				this.Location = new Point(Cursor.Position.X - dragPoint.X, Cursor.Position.Y - dragPoint.Y);
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
			}
		}

		void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			dragPoint = this.PointToClient(Cursor.Position);
		}

		void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.Location = new Point(Cursor.Position.X - dragPoint.X, Cursor.Position.Y - dragPoint.Y);
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
			}
		}

		/// <summary>
		/// Shrinks the form to the panel's 376×464 size, dropping the black margin that the
		/// designer's larger ClientSize leaves.
		/// </summary>
		public void ResizePopup()
		{
			this.Size = panel1.Size;
		}

		public void RefreshForms()
		{
			if(zoneControl != null)
				zoneControl.RefreshForms();
			if(roomControl != null)
				roomControl.RefreshForms();
		}	

		/// <summary>
		/// Toggles the photo window. It is shown against the popup's left edge, and Activate
		/// returns activation to the popup after Show.
		/// </summary>
		private void photoButton_MouseUp(object sender, MouseEventArgs e)
		{
			if(photoWindow.Visible)
				photoWindow.Hide();
			else
			{
				photoWindow.Location = new Point(this.Left - photoWindow.Width, this.Top);
				photoWindow.Show();
				this.Activate();
			}
        }
		#endregion

		private void FloorCoveringPopup_Activated(object sender, EventArgs e)
		{
            JUST_CREATED = false;
        }

		private void floorCoveringListBox_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void floorCoveringListBox_DoubleClick(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Picks the first layer of the reference room whose name matches and gives it to
		/// rvControl. If no name matches, targetEntity keeps its previous value.
		/// </summary>
		void SetTargetEntity(string name)
		{
			foreach(System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
			{
				if(((HeatLossEntity)de.Value).Name.ToString().Equals(name))
				{
					targetEntity = ((HeatLossEntity) de.Value);
					rvControl.SetEntity(targetEntity);
					return;
				}
			}
		}

		/// <summary>
		/// Same lookup as SetTargetEntity but without side effects; returns null when no name
		/// matches.
		/// </summary>
		RadiantWorksObjects.HeatLossEntity GetEntity(string name)
		{
			foreach(System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
			{
				if(((HeatLossEntity)de.Value).Name.ToString().Equals(name))
				{
					return (HeatLossEntity)de.Value;					
				}
			}
			return null;
		}

		/// <summary>
		/// Shows the emittance of the layer at key 0, the top covering, whichever layer is
		/// selected. With no layers the box keeps its text.
		/// </summary>
		void SetValues()
		{
		    if(((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Count > 0)
				txtEmittance.Text = ((HeatLossEntity)((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings[0]).Emittance.ToString();

		}

		/// <summary>
		/// Writes the emittance box, carpet flag and RValueControl boxes into the selected layer.
		/// The method does nothing when no layer is selected.
		/// </summary>
		void SetVariables()
		{
			if(floorCoveringListBox.SelectedItems.Count < 1)
				return;

			targetEntity.Emittance = Convert.ToDouble(txtEmittance.Text);
			targetEntity.CarpetLayer = chkCarpetLayer.Checked;

			rvControl.SetVariables();			
		}

		/// <summary>
		/// Existing layers are relabelled "Custom" so that SetupLists, which reads the first
		/// layer's Description, shows "Custom" rather than a sample name when the popup is
		/// reopened.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			foreach (RadiantWorksObjects.Room r in targetRooms)
			{
				foreach (RadiantWorksObjects.HeatLossEntity fc in r.FloorCoverings.Values)
					fc.Description = "Custom";
			}

			cmbSampleCoverings.Text = "Custom";
			AddFloorCovering();
		}

		void AddFloorCovering()
		{
			// A new layer starts at R 2.0 and 0.5 in thick, in the project's units. Its
			// conductivity is derived from those, with the thickness in feet or metres as
			// RValueControl takes it. The same object goes into every room.
			HeatLossEntity entity = new HeatLossEntity();
			entity.Name = ChooseLayerName();
			entity.RValue = 2.0;
			entity.Thickness = .5;
			if (targetProject.ProjectUnits == ASHRAE.Units.SI)
			{
				entity.RValue = Math.Round(Conversions.RValue_English_to_SI(entity.RValue),2);
				entity.Thickness = Math.Round(Conversions.Inch_to_Centimeter(entity.Thickness),2);
				entity.Conductivity = ASHRAE.CalculateConductivity(entity.RValue,Conversions.Centimeter_to_Meter(entity.Thickness));
			}
			else
				entity.Conductivity = ASHRAE.CalculateConductivity(entity.RValue,Conversions.Inch_to_Feet(entity.Thickness));
			entity.Emittance = Math.Round(ValidateString.GetTextInput(txtEmittance.Text),3);

			// The same entity object is added to every room. Using Count as the key works because
			// the other methods keep keys at 0..n-1; SortedList.Add throws on a key already
			// present.
			foreach (RadiantWorksObjects.Room r in targetRooms)
				r.FloorCoverings.Add(r.FloorCoverings.Count, entity);

			// SetupListView selects the first layer, so the new last entry is selected afterwards
			// to put it into rvControl.
			SetupListView();

			if (((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Count > 0)
				floorCoveringListBox.SelectedIndex = floorCoveringListBox.Items.Count - 1;

			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.ENTIREROOM_MASK);
		}	
		
		/// <summary>
		/// Tries "Layer 1", "Layer 2"… against the reference room's names and stops only after a
		/// full pass with no match. A pass may try the same name twice, but the loop still ends on
		/// a free name: with "Layer 1" and "Layer 2" present, it returns "Layer 3".
		/// </summary>
		string ChooseLayerName()
		{
			string name = "Layer 1";
			int index = 1;
			bool keepGoing = true;
			while(keepGoing)
			{
				keepGoing = false;
				foreach (HeatLossEntity fc in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings.Values)
				{
					if (fc.Name.Equals(name))
					{
						keepGoing = true;
						name = "Layer " + (index++);
					}
				}
			}
			return name;
		}
		
		/// <summary>
		/// Unlike AddFloorCovering, this gives each room its own clone of the new layer. The layer
		/// takes its R-value, thickness and conductivity from the current rvControl boxes, and its
		/// emittance from the emittance box.
		/// </summary>
		void AddNewEntity()
		{
			HeatLossEntity entity = new HeatLossEntity();
			entity.Emittance = Convert.ToDouble(txtEmittance.Text);
			targetEntity = entity;

			rvControl.SetEntity(entity);
			rvControl.SetVariables();

			foreach (RadiantWorksObjects.Room r in targetRooms)
				r.FloorCoverings.Add(r.FloorCoverings.Count, entity.Clone());

			SetupListView();

			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(0ul);
		}	
		
		/// <summary>
		/// Case-sensitive comparison against the names shown in the list box; shows an error
		/// message on a match.
		/// </summary>
		bool AlreadyInList(string s)
		{
			foreach(object o in floorCoveringListBox.Items)
			{
				if(((string)o).Equals(s))
				{
					Globals.ErrorMessage.ShowErrorMessage("'"+s+"'  Already In List!");
					return true;
				}
			}
			return false;
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			SetVariables();
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(0ul);
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			SetAsTopCovering();
			Globals.SetNominalWaterTemp(false);
            Startup.RefreshMainForm(0ul);
        }
		
		/// <summary>
		/// Moves the selected layer to key 0 and renumbers the rest 1, 2… in their existing order.
		/// Example: A, B, C with C selected becomes C, A, B.
		/// </summary>
		private void SetAsTopCovering()
		{
			if (floorCoveringListBox.SelectedItem == null)
				return;
			
			System.Collections.SortedList sorted = new System.Collections.SortedList();
			HeatLossEntity entity = GetEntity(floorCoveringListBox.SelectedItem.ToString());
			int key = 1;
			sorted.Add(0,entity);

			// Matching is by name, so any other layer sharing the selected layer's name is left
			// out of the new list.
			foreach(System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
				if(!((HeatLossEntity)de.Value).Name.Equals(entity.Name))
					sorted.Add(key++,de.Value);

			foreach (RadiantWorksObjects.Room r in targetRooms)
				r.FloorCoverings = (System.Collections.SortedList)sorted.Clone();
			SetupListView();
		}

		private void cmbFloorCoveringName_SelectedIndexChanged(object sender, EventArgs e)
		{
			PopulateFromDefault();
		}

		void PopulateFromDefault()
		{
		}
		
		/// <summary>
		/// After the last layer is removed, the combo shows the same text that SetupLists uses for
		/// an empty room.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{	
			RemoveFloorCovering();
			if (floorCoveringListBox.Items.Count < 1)
			{
				cmbSampleCoverings.Text = "No Floor Covering";
			}
			Globals.SetNominalWaterTemp(false);
            Startup.RefreshMainForm(Globals.ENTIREROOM_MASK);
        }
		
		/// <summary>
		/// Removes the selected layer from every room, then renumbers keys so they stay 0..n-1 and
		/// match the list box order.
		/// </summary>
		private void RemoveFloorCovering()
		{
			if (floorCoveringListBox.SelectedItems.Count < 1)
				return;

			// The key is found in the reference room and removed from each room. This assumes the
			// rooms use the same keys, which the cloning in SetupListView provides.
			foreach (System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
			{
				if (((HeatLossEntity)de.Value).Name.Equals(floorCoveringListBox.SelectedItem.ToString()))
				{
					foreach (RadiantWorksObjects.Room r in targetRooms)
						r.FloorCoverings.Remove(de.Key);
					// The loop is enumerating a list that was just changed, so it must stop here
					// before the enumerator is advanced again.
					break;
				}
			}

			// Example: keys 0, 1, 2 with key 1 removed leave 0, 2, which become 0, 1, so the next
			// AddFloorCovering can use Count as a free key.
			int key = 0;
			System.Collections.SortedList sorted = new System.Collections.SortedList();
			foreach(System.Collections.DictionaryEntry de in ((RadiantWorksObjects.Room)targetRooms[0]).FloorCoverings)
				sorted.Add(key++, de.Value);

			foreach (RadiantWorksObjects.Room r in targetRooms)
				r.FloorCoverings = (System.Collections.SortedList)sorted.Clone();
			SetupListView();
		}
		
		private void	txtEmittance_Enter(object sender, System.EventArgs e)
		{
            oldValue = txtEmittance.Text;
		}

		/// <summary>
		/// Cancelling keeps focus in the box and puts back the text it had on entry. If nothing was
		/// captured, the box gets "0" so it never stays empty.
		/// </summary>
		private void	txtEmittance_Validating(object sender, CancelEventArgs e)
		{
			if(!ValidateString.CheckTextInput(txtEmittance.Text))
			{
				Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
				e.Cancel = true;
				txtEmittance.Text = oldValue;
				if(txtEmittance.Text.Equals(""))
					txtEmittance.Text = "0";
			}
		}

		/// <summary>
		/// The emittance is applied to every layer of every room, not only the selected one, and is
		/// rounded to 3 places. Because rooms share layer objects, the same object may be set more
		/// than once.
		/// </summary>
		private void	txtEmittance_Validated(object sender, EventArgs e)
		{
			foreach (RadiantWorksObjects.Room r in targetRooms)
			{
				foreach (HeatLossEntity fc in r.FloorCoverings.Values)
				{
					fc.Emittance = Math.Round(ValidateString.GetTextInput(txtEmittance.Text),3);
					txtEmittance.Text = fc.Emittance.ToString();
				}
			}

			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(0ul);

			oldValue = "";
		}

		/// <summary>
		/// Loads the selected layer into targetEntity and rvControl, and enables the editing group
		/// that starts disabled.
		/// </summary>
		private void floorCoveringListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetTargetEntity(floorCoveringListBox.SelectedItem.ToString());
			SetCoveringInfo();
			SetValues();
			grpCoveringInformation.Enabled = true;
		}

		/// <summary>
		/// Setting Checked raises CheckedChanged when the value differs. That handler writes the
		/// same value back to targetEntity and refreshes the main form.
		/// </summary>
		void SetCoveringInfo()
		{
			rvControl.SetRValue(targetEntity.RValue);
			rvControl.SetThickness(targetEntity.Thickness);
			rvControl.SetConductivity(targetEntity.Conductivity);
			chkCarpetLayer.Checked = targetEntity.CarpetLayer;

		}

		private void cmbSampleCoverings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetFloorCovering();
		}

		/// <summary>
		/// Replaces the coverings of every selected room with the chosen sample, or clears them for
		/// "No Floor Covering".
		/// </summary>
		void SetFloorCovering()
		{
			string name = cmbSampleCoverings.Text;

			if (name == "No Floor Covering")
			{
				foreach (RadiantWorksObjects.Room r in targetRooms)
					r.FloorCoverings.Clear();
			}
			else
			{
				// The sample's R-value, emittance and carpet flag come from the Globals lookups by
				// name. Description "Sample" is what SetupLists checks to show this name again on
				// reopening.
				HeatLossEntity entity = new HeatLossEntity();
				entity.Name = cmbSampleCoverings.Text;
				entity.Description = "Sample";
				entity.RValue = Globals.GetFloorCoveringRValue(entity.Name);
				entity.Emittance = Globals.GetFloorEmittance(entity.Name);
				entity.CarpetLayer = Globals.IsCarpetLayer(entity.Name);

				// After Clear, Count is 0, so the single shared sample entity always gets key 0.
				foreach (RadiantWorksObjects.Room r in targetRooms)
				{
					r.FloorCoverings.Clear();
					r.FloorCoverings.Add(r.FloorCoverings.Count, entity);
				}
			}

			SetupListView();
			SetValues();
			Globals.SetNominalWaterTemp(false);
			Startup.RefreshMainForm(Globals.ENTIREROOM_MASK);
		}

		private void btnEmittance_Click(object sender, System.EventArgs e)
		{
			ShowTypicalEmittance();
		}

		/// <summary>
		/// A negative result means the typicals window was cancelled. Otherwise the value is
		/// written to the box and applied through the Validated handler directly, without running
		/// txtEmittance_Validating.
		/// </summary>
		void ShowTypicalEmittance()
		{
			double returnValue = -1;

			returnValue = Globals.AdditionalInformationWindow.ShowContextWindow(this, TypicalsForm.TypicalsType.EMITTANCE);
			if (returnValue < 0)
				return;  // Cancelled . . .

			txtEmittance.Text = returnValue.ToString();
			txtEmittance_Validated(null, EventArgs.Empty);
		}

		private void grpCoveringInformation_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Only the selected layer changes. Because layers are shared between rooms, every selected
		/// room sees the new flag.
		/// </summary>
		private void chkCarpetLayer_CheckedChanged(object sender, System.EventArgs e)
		{
			targetEntity.CarpetLayer = chkCarpetLayer.Checked;
            Globals.SetNominalWaterTemp(false);
            Startup.RefreshMainForm(0ul);
        }


		
		#region RValueControl Class
		/// <summary>
		/// Three linked rows for one layer: R-value, thickness and conductivity. Collapsed, the
		/// control is only as tall as the R-value row, so the other two rows are clipped and
		/// skipped by Tab. Editing a box recomputes a dependent value, writes all three into the
		/// entity and refreshes the main form.
		/// </summary>
		class RValueControl : System.Windows.Forms.Control
		{
			#region Member Variables
			private System.Windows.Forms.TextBox txtRValue;
			private System.Windows.Forms.Label lblRValue;
			private System.Windows.Forms.Button btnRValue;
			private System.Windows.Forms.Label lblUnits;
			private System.Windows.Forms.TextBox txtThickness;
			private System.Windows.Forms.Label lblThickness;
			private System.Windows.Forms.Button btnThickness;
			private System.Windows.Forms.Label lblThicknessUnits;
			private System.Windows.Forms.TextBox txtConductivity;
			private System.Windows.Forms.Label lblConductivity;
			private System.Windows.Forms.Button btnConductivity;
			private System.Windows.Forms.Label lblConductivityUnits;
			private System.Windows.Forms.Panel btnExpand;
			private RadiantWorksObjects.Project targetProject;
			private RadiantWorksObjects.Zone targetZone;
			private RadiantWorksObjects.Room targetRoom;
			private RadiantWorksObjects.HeatLossEntity targetEntity;
			private string oldValue;
			private bool isExpanded;
			private Image collapsedImage;
			private Image expandedImage;
			/// <summary>
			/// Vertical gap in pixels between rows.
			/// </summary>
			private static int CONTROL_SPACING = 2;
			#endregion

			#region Constructor
			/// <summary>
			/// targetProject and a non-null entity must be set before SetupControls, because
			/// SetupControls calls SetValues and SetLabels, which read them.
			/// </summary>
			public RValueControl(Font f, RadiantWorksObjects.Project p, HeatLossEntity entity)
			{
				targetProject = p;
				targetEntity = entity;
				oldValue = "";
				isExpanded = false;
				
				if (entity == null)
					targetEntity = new HeatLossEntity();

				SetupControls(f);
				txtRValue.Enter +=new EventHandler(txtRValue_Enter);
				txtRValue.Validating +=new System.ComponentModel.CancelEventHandler(txtRValue_Validating);
				txtRValue.Validated +=new EventHandler(txtRValue_Validated);
				txtThickness.Enter +=new EventHandler(txtThickness_Enter);
				txtThickness.Validating +=new System.ComponentModel.CancelEventHandler(txtThickness_Validating);
				txtThickness.Validated +=new EventHandler(txtThickness_Validated);
				txtConductivity.Enter +=new EventHandler(txtConductivity_Enter);
				txtConductivity.Validating +=new System.ComponentModel.CancelEventHandler(txtConductivity_Validating);
				txtConductivity.Validated +=new EventHandler(txtConductivity_Validated);
				btnExpand.MouseUp +=new MouseEventHandler(btnExpand_MouseUp);
				btnExpand.MouseEnter += new EventHandler(btnExpand_MouseEnter);
				btnExpand.MouseLeave += new EventHandler(btnExpand_MouseLeave);
			}
			#endregion

			#region Utility Functions
			/// <summary>
			/// Only swaps the reference; the text boxes change only when SetValues or the
			/// SetRValue, SetThickness and SetConductivity methods are called.
			/// </summary>
			public void SetEntity(HeatLossEntity entity)
			{
				targetEntity = entity;
			}

			public void SetupControls(Font f)
			{
				TabStop = false;

				txtRValue = new TextBox();
				txtRValue.Font = f;
				txtRValue.ForeColor = Color.Black;
				txtRValue.TextAlign = HorizontalAlignment.Right;
				txtRValue.Location = new Point(202,0);
				txtRValue.Size = new Size(48,18);

				lblRValue = new Label();
				lblRValue.Font = f;
				lblRValue.ForeColor = Color.Black;
				lblRValue.TextAlign = ContentAlignment.BottomLeft;
				lblRValue.Location = new Point(0,0);
				lblRValue.Size = new Size(90,16);

				btnRValue = new Button();
				btnRValue.Font = f;
				btnRValue.ForeColor = Color.Black;
				btnRValue.TextAlign = ContentAlignment.BottomLeft;
				btnRValue.Location = new Point(0, 0);
				btnRValue.Size = new Size(90, 20);
				btnRValue.Click +=new EventHandler(btnRValue_Click);


				lblUnits = new Label();
				lblUnits.Font = f;
				lblUnits.ForeColor = Color.Black;
				lblUnits.TextAlign = ContentAlignment.BottomRight;
				lblUnits.Location = new Point(154,0);
				lblUnits.Size = new Size(48,16);

				btnExpand = new Panel();
				btnExpand.BackColor = Color.Transparent;
				btnExpand.Location = new Point(250,0);
				btnExpand.Size = new Size(16,16);

				//	Thickness

				txtThickness = new TextBox();
				txtThickness.Font = f;
				txtThickness.ForeColor = Color.Black;
				txtThickness.TextAlign = HorizontalAlignment.Right;
				txtThickness.Location = new Point(172,txtRValue.Bottom + CONTROL_SPACING);
				txtThickness.Size = new Size(48,18);
				txtThickness.TabStop = false;

				btnThickness = new Button();
				btnThickness.BackColor = Color.Transparent;
				btnThickness.Font = f;
				btnThickness.ForeColor = Color.Black;
				btnThickness.Location = new Point(5,txtRValue.Bottom + CONTROL_SPACING);
				btnThickness.Size = new Size(140,20);
				btnThickness.TextAlign = ContentAlignment.BottomLeft;
				btnThickness.Click += new EventHandler(btnThickness_Click);

				lblThicknessUnits = new Label();
				lblThicknessUnits.BackColor = Color.Transparent;
				lblThicknessUnits.Font = f;
				lblThicknessUnits.ForeColor = Color.Black;
				lblThicknessUnits.Location = new Point(222,txtRValue.Bottom + CONTROL_SPACING);
				lblThicknessUnits.Size = new Size(32,16);
				lblThicknessUnits.TextAlign = ContentAlignment.BottomLeft;
				
				//	Conductivity

				txtConductivity = new TextBox();
				
				txtConductivity = new TextBox();
				txtConductivity.Font = f;
				txtConductivity.ForeColor = Color.Black;
				txtConductivity.TextAlign = HorizontalAlignment.Right;
				txtConductivity.Location = new Point(172,txtThickness.Bottom + CONTROL_SPACING);
				txtConductivity.Size = new Size(48,18);
				txtConductivity.TabStop = false;

				btnConductivity = new Button();
				btnConductivity.Font = f;
				btnConductivity.ForeColor = Color.Black;
				btnConductivity.Location = new Point(5,txtThickness.Bottom + CONTROL_SPACING);
				btnConductivity.Size = new Size(140,20);
				btnConductivity.TextAlign = ContentAlignment.BottomLeft;
				btnConductivity.Click += new EventHandler(btnConductivity_Click);

				lblConductivityUnits = new Label();
				lblConductivityUnits.BackColor = Color.Transparent;
				lblConductivityUnits.Font = f;
				lblConductivityUnits.ForeColor = Color.Black;
				lblConductivityUnits.Location = new Point(222,txtThickness.Bottom + CONTROL_SPACING);
				lblConductivityUnits.Size = new Size(104,16);
				lblConductivityUnits.TextAlign = ContentAlignment.BottomLeft;

				Controls.Add(txtRValue);
				Controls.Add(lblRValue);
				Controls.Add(lblUnits);
				Controls.Add(btnExpand);
				Controls.Add(txtThickness);
				Controls.Add(btnThickness);
				Controls.Add(lblThicknessUnits);
				Controls.Add(txtConductivity);
				Controls.Add(btnConductivity);
				Controls.Add(lblConductivityUnits);

				// Starts collapsed: as wide as the conductivity units label reaches and as tall as
				// the R-value box.
				Size = new Size(lblConductivityUnits.Right,txtRValue.Bottom);
				oldValue = "";
				SetValues();
				SetLabels();
			}

			/// <summary>
			/// Adds 20 pixels under the conductivity row and puts the hidden boxes back in the tab
			/// order.
			/// </summary>
			public void ExpandRValue()
			{
				Size = new Size(Right,txtConductivity.Bottom + 20);
				txtThickness.TabStop = true;
				txtConductivity.TabStop = true;
				isExpanded = true;
			}

			public void SetRValue(double d)
			{
				txtRValue.Text = d.ToString();
			}

			public void SetThickness(double d)
			{
				txtThickness.Text = d.ToString();
			}

			public void SetConductivity(double d)
			{
				txtConductivity.Text = d.ToString();	
			}

			public void CollapseRValue()
			{
				Size = new Size(lblConductivityUnits.Right,txtRValue.Bottom);
				txtThickness.TabStop = false;
				txtConductivity.TabStop = false;
				isExpanded = false;
			}

			public void SetValues()
			{
                if (targetEntity != null)
                {
                    txtRValue.Text = targetEntity.RValue.ToString();
                    txtThickness.Text = targetEntity.Thickness.ToString();
                    txtConductivity.Text = targetEntity.Conductivity.ToString();
                }
            }

			private void SetLabels()
			{
				btnThickness.Text = " > Thickness";
				btnConductivity.Text = " > Conductivity";

				lblUnits.Text = Globals.GetLabel(targetProject.ProjectUnits, 15);  // < - - - R_VALUE

				lblThicknessUnits.Text = Globals.GetLabel(targetProject.ProjectUnits, 1);	// < - - - THICKNESS 

				lblConductivityUnits.Text = Globals.GetLabel(targetProject.ProjectUnits, 11); // < - - - CONDUCTIVITY


				lblRValue.Text = UnicodeCharacters.MiddleDot+"R-Value";
			}

			/// <summary>
			/// Rounds R-value and thickness to 2 places and conductivity to 4. Any exception from
			/// parsing or from the entity returns false.
			/// </summary>
			public bool SetVariables()
			{
				try
				{
					targetEntity.RValue = Math.Round(ValidateString.GetTextInput(txtRValue.Text),2);					
					targetEntity.Thickness = Math.Round(ValidateString.GetTextInput(txtThickness.Text),2);
					targetEntity.Conductivity = Math.Round(ValidateString.GetTextInput(txtConductivity.Text),4);
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// All three boxes are checked together, so leaving any one of them is blocked while
			/// another holds bad text.
			/// </summary>
			public bool AllInputsValid()
			{
				if(ValidateString.CheckTextInput(txtRValue.Text) &&
					ValidateString.CheckTextInput(txtThickness.Text) &&
					ValidateString.CheckTextInput(txtConductivity.Text))
					return true;
				else
					return false;
			}
			#endregion

			#region Event Handling
			private void	txtRValue_Enter(object sender, System.EventArgs e)
			{
				oldValue = txtRValue.Text;
			}

			/// <summary>
			/// Only the box being left is reverted to its entry value, even if the bad text is in
			/// another box.
			/// </summary>
			private void	txtRValue_Validating(object sender, CancelEventArgs e)
			{
				if(!AllInputsValid())
				{
					Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
					e.Cancel = true;
					txtRValue.Text = oldValue;
				}
			}

			private void	txtRValue_Validated(object sender, EventArgs e)
			{	
				txtRValue.Text = Math.Round(ValidateString.GetTextInput(txtRValue.Text),2).ToString();
							
				// Editing the R-value keeps the thickness and recomputes conductivity. Thickness
				// is converted to metres from centimetres in SI, or to feet from inches otherwise,
				// matching how AddFloorCovering derives conductivity.
				if(targetProject.ProjectUnits == ASHRAE.Units.SI)
					txtConductivity.Text = ASHRAE.CalculateConductivity(Convert.ToDouble(txtRValue.Text),Conversions.Centimeter_to_Meter(Convert.ToDouble(txtThickness.Text))).ToString();
				else
					txtConductivity.Text = ASHRAE.CalculateConductivity(Convert.ToDouble(txtRValue.Text),Conversions.Inch_to_Feet(Convert.ToDouble(txtThickness.Text))).ToString();

				txtConductivity.Text = Math.Round(Convert.ToDouble(txtConductivity.Text),4).ToString();
				
				// SetVariables stores the boxes in the entity and SetValues shows the stored
				// values again, so the boxes display exactly what the entity holds.
				SetVariables();
				SetValues();
				Globals.SetNominalWaterTemp(false);
				Startup.RefreshMainForm(0ul);
			}

			private void	txtThickness_Enter(object sender, System.EventArgs e)
			{
				oldValue = txtThickness.Text;	
			}

			private void	txtThickness_Validating(object sender, CancelEventArgs e)
			{
				if(!AllInputsValid())
				{
					Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
					e.Cancel = true;
					txtThickness.Text = oldValue;
				}
			}

			private void	txtThickness_Validated(object sender, EventArgs e)
			{
				txtThickness.Text = Math.Round(ValidateString.GetTextInput(txtThickness.Text),2).ToString();

				// Editing the thickness keeps the conductivity and recomputes the R-value, rounded
				// to 2 places.
				if(targetProject.ProjectUnits == ASHRAE.Units.SI)
					txtRValue.Text = ASHRAE.CalculateRValue(Conversions.Centimeter_to_Meter(Convert.ToDouble(txtThickness.Text)),Convert.ToDouble(txtConductivity.Text)).ToString();
				else
					txtRValue.Text = ASHRAE.CalculateRValue(Conversions.Inch_to_Feet(Convert.ToDouble(txtThickness.Text)),Convert.ToDouble(txtConductivity.Text)).ToString();

				txtRValue.Text = Math.Round(Convert.ToDouble(txtRValue.Text),2).ToString();
				
				SetVariables();
				SetValues();
				Globals.SetNominalWaterTemp(false);
				Startup.RefreshMainForm(0ul);
			}

			private void	txtConductivity_Enter(object sender, System.EventArgs e)
			{
				oldValue = txtConductivity.Text;	
			}

			private void	txtConductivity_Validating(object sender, CancelEventArgs e)
			{
				if(!AllInputsValid())
				{
					Globals.ErrorMessage.ShowErrorMessage("Invalid Input!");
					e.Cancel = true;
					txtConductivity.Text = oldValue;
				}
			}

			/// <summary>
			/// Editing the conductivity also recomputes the R-value from the current thickness; the
			/// thickness is never derived.
			/// </summary>
			private void	txtConductivity_Validated(object sender, EventArgs e)
			{
				txtConductivity.Text = Math.Round(ValidateString.GetTextInput(txtConductivity.Text),4).ToString();

				if(targetProject.ProjectUnits == ASHRAE.Units.SI)
					txtRValue.Text = ASHRAE.CalculateRValue(Conversions.Centimeter_to_Meter(Convert.ToDouble(txtThickness.Text)),Convert.ToDouble(txtConductivity.Text)).ToString();
				else
					txtRValue.Text = ASHRAE.CalculateRValue(Conversions.Inch_to_Feet(Convert.ToDouble(txtThickness.Text)),Convert.ToDouble(txtConductivity.Text)).ToString();

				txtRValue.Text = Math.Round(Convert.ToDouble(txtRValue.Text),2).ToString();
				
				SetVariables();
				SetValues();
				Globals.SetNominalWaterTemp(false);
				Startup.RefreshMainForm(0ul);
			}

			/// <summary>
			/// Toggles between the collapsed and expanded size and shows the matching icon.
			/// </summary>
			private void btnExpand_MouseUp(object sender, MouseEventArgs e)
			{
				if(isExpanded)
				{
					CollapseRValue();
					btnExpand.BackgroundImage = collapsedImage;
				}
				else
				{	
					ExpandRValue();
					btnExpand.BackgroundImage = expandedImage;
				}
			}

			public void SetTCImage(Image collapsed, Image expanded)
			{
				btnExpand.BackgroundImage = collapsed;
				this.collapsedImage = collapsed;
				this.expandedImage = expanded;
			}

			/// <summary>
			/// The hover preview applies only while collapsed, since the expanded icon is already
			/// shown when expanded.
			/// </summary>
			private void btnExpand_MouseEnter(object sender, System.EventArgs e)
			{
				if (!isExpanded)
					btnExpand.BackgroundImage = expandedImage;
			}

			private void btnExpand_MouseLeave(object sender, System.EventArgs e)
			{
				if (!isExpanded)
					btnExpand.BackgroundImage = collapsedImage;
			}

			private void btnRValue_Click(object sender, EventArgs e)
			{
				ShowTypicalRValue();
			}

			void ShowTypicalRValue()
			{
				double returnValue = -1;
				// The cast assumes this control sits in the group box, which sits in the panel,
				// which sits in the popup form. A negative result means the window was cancelled.
				returnValue = Globals.AdditionalInformationWindow.ShowContextWindow((Form)this.Parent.Parent.Parent, TypicalsForm.TypicalsType.FLOORCOVERING_RVALUE);
				if (returnValue < 0)
					return;  // Cancelled . . .

				txtRValue.Text = returnValue.ToString();
				txtRValue_Validated(null, EventArgs.Empty);
			}

			private void btnThickness_Click(object sender, EventArgs e)
			{
				ShowTypicalThickness();
			}

			void ShowTypicalThickness()
			{
				double returnValue = -1;
				// Same flow as ShowTypicalRValue: the chosen thickness goes through the Validated
				// handler, which recomputes the R-value.
				returnValue = Globals.AdditionalInformationWindow.ShowContextWindow((Form)this.Parent.Parent.Parent, TypicalsForm.TypicalsType.FLOORCOVERING_THICKNESS);
				if (returnValue < 0)
					return;  // Cancelled . . .

				txtThickness.Text = returnValue.ToString();
				txtThickness_Validated(null, EventArgs.Empty);
			}

			private void btnConductivity_Click(object sender, EventArgs e)
			{
				ShowTypicalConductivity();
			}

			void ShowTypicalConductivity()
			{
				double returnValue = -1;
				returnValue = Globals.AdditionalInformationWindow.ShowContextWindow((Form)this.Parent.Parent.Parent, TypicalsForm.TypicalsType.FLOORCOVERING_CONDUCTIVITY );
				if (returnValue < 0)
					return;  // Cancelled . . .
				txtConductivity.Text = returnValue.ToString();
				txtConductivity_Validated(null, EventArgs.Empty);
			}
	
			#endregion
		}
		#endregion
	}
}
