namespace AlveVan
{
	partial class HeatLossForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbWalls;
		private System.Windows.Forms.Button btnAddWall;
		private System.Windows.Forms.Button btnRemoveWall;
		private System.Windows.Forms.ListBox lstWalls;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtWallName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtWallLength;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtWallHeight;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtWallRValue;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtWallSillCrackInf;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtCeilingJointInf;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmbWindows;
		private System.Windows.Forms.Button btnAddWindow;
		private System.Windows.Forms.Button btnRemoveWindow;
		private System.Windows.Forms.ListBox lstWindows;
		private System.Windows.Forms.GroupBox grpWindowInformation;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtWindowName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtWindowWidth;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtWindowHeight;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtWindowRValue;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtWindowInfiltration;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtWindowFrameInfiltration;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cmbWindowQuantity;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cmbDoors;
		private System.Windows.Forms.Button btnAddDoor;
		private System.Windows.Forms.Button btnRemoveDoor;
		private System.Windows.Forms.ListBox lstDoors;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtDoorName;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtDoorWidth;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtDoorHeight;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtDoorRValue;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtDoorInfiltration;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox txtDoorFrameInfiltration;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ComboBox cmbDoorQuantity;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.ComboBox cmbCeiling;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtCeilingName;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox txtCeilingLength;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox txtCeilingWidth;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox txtCeilingRValue;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.ComboBox cmbSkylights;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox txtSkylightName;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox txtSkylightLength;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox txtSkylightWidth;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox txtSkylightRValue;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtSkylightInfiltration;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtSkylightFrameInfiltration;
		private System.Windows.Forms.Button button24;
		private System.Windows.Forms.Button button23;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.PictureBox imgCalculator;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox txtACH;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox txtCFM;
		private System.Windows.Forms.GroupBox grpInfiltrations;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtBoilers;
		private System.Windows.Forms.TextBox txtBoilerInfiltration;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox txtAccessDoors;
		private System.Windows.Forms.TextBox txtAccessDoorInfiltration;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox txtFireplaces;
		private System.Windows.Forms.TextBox txtFireplaceInfiltration;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox txtClothesDryers;
		private System.Windows.Forms.TextBox txtClothesDryerInfiltration;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox txtExhaustFans;
		private System.Windows.Forms.TextBox txtExhaustFanInfiltration;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox txtPipe;
		private System.Windows.Forms.TextBox txtPipeInfiltration;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox txtRecessedLights;
		private System.Windows.Forms.TextBox txtRecessedLightInfiltration;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.GroupBox grpAdditionalInfo;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.ComboBox cmbShielding;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox txtStories;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox txtCeilingHeight;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ImageList imageList1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeatLossForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbWalls = new System.Windows.Forms.ComboBox();
			this.btnAddWall = new System.Windows.Forms.Button();
			this.btnRemoveWall = new System.Windows.Forms.Button();
			this.lstWalls = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtWallName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtWallLength = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtWallHeight = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWallRValue = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtWallSillCrackInf = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCeilingJointInf = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbWindows = new System.Windows.Forms.ComboBox();
			this.btnAddWindow = new System.Windows.Forms.Button();
			this.btnRemoveWindow = new System.Windows.Forms.Button();
			this.lstWindows = new System.Windows.Forms.ListBox();
			this.grpWindowInformation = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtWindowName = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtWindowWidth = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtWindowHeight = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtWindowRValue = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtWindowInfiltration = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtWindowFrameInfiltration = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbWindowQuantity = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbDoors = new System.Windows.Forms.ComboBox();
			this.btnAddDoor = new System.Windows.Forms.Button();
			this.btnRemoveDoor = new System.Windows.Forms.Button();
			this.lstDoors = new System.Windows.Forms.ListBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtDoorName = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtDoorWidth = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtDoorHeight = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtDoorRValue = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtDoorInfiltration = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtDoorFrameInfiltration = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.cmbDoorQuantity = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cmbCeiling = new System.Windows.Forms.ComboBox();
			this.label21 = new System.Windows.Forms.Label();
			this.txtCeilingName = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtCeilingLength = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.txtCeilingWidth = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.txtCeilingRValue = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cmbSkylights = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.txtSkylightName = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtSkylightLength = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtSkylightWidth = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.txtSkylightRValue = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtSkylightInfiltration = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtSkylightFrameInfiltration = new System.Windows.Forms.TextBox();
			this.button24 = new System.Windows.Forms.Button();
			this.button23 = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.imgCalculator = new System.Windows.Forms.PictureBox();
			this.label31 = new System.Windows.Forms.Label();
			this.txtACH = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txtCFM = new System.Windows.Forms.TextBox();
			this.grpInfiltrations = new System.Windows.Forms.GroupBox();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.txtBoilers = new System.Windows.Forms.TextBox();
			this.txtBoilerInfiltration = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label36 = new System.Windows.Forms.Label();
			this.txtAccessDoors = new System.Windows.Forms.TextBox();
			this.txtAccessDoorInfiltration = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.label37 = new System.Windows.Forms.Label();
			this.txtFireplaces = new System.Windows.Forms.TextBox();
			this.txtFireplaceInfiltration = new System.Windows.Forms.TextBox();
			this.button3 = new System.Windows.Forms.Button();
			this.label38 = new System.Windows.Forms.Label();
			this.txtClothesDryers = new System.Windows.Forms.TextBox();
			this.txtClothesDryerInfiltration = new System.Windows.Forms.TextBox();
			this.button6 = new System.Windows.Forms.Button();
			this.label39 = new System.Windows.Forms.Label();
			this.txtExhaustFans = new System.Windows.Forms.TextBox();
			this.txtExhaustFanInfiltration = new System.Windows.Forms.TextBox();
			this.button5 = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.txtPipe = new System.Windows.Forms.TextBox();
			this.txtPipeInfiltration = new System.Windows.Forms.TextBox();
			this.button4 = new System.Windows.Forms.Button();
			this.label41 = new System.Windows.Forms.Label();
			this.txtRecessedLights = new System.Windows.Forms.TextBox();
			this.txtRecessedLightInfiltration = new System.Windows.Forms.TextBox();
			this.button7 = new System.Windows.Forms.Button();
			this.grpAdditionalInfo = new System.Windows.Forms.GroupBox();
			this.label42 = new System.Windows.Forms.Label();
			this.cmbShielding = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.txtStories = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.txtCeilingHeight = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpWindowInformation.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.grpInfiltrations.SuspendLayout();
			this.grpAdditionalInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgCalculator)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbWalls);
			this.groupBox1.Controls.Add(this.btnAddWall);
			this.groupBox1.Controls.Add(this.btnRemoveWall);
			this.groupBox1.Controls.Add(this.lstWalls);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtWallName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtWallLength);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtWallHeight);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtWallRValue);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtWallSillCrackInf);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtCeilingJointInf);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 200);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Walls";
			// 
			// cmbWalls
			// 
			this.cmbWalls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWalls.Location = new System.Drawing.Point(8, 20);
			this.cmbWalls.Name = "cmbWalls";
			this.cmbWalls.Size = new System.Drawing.Size(200, 21);
			this.cmbWalls.TabIndex = 1;
			// 
			// btnAddWall
			// 
			this.btnAddWall.Location = new System.Drawing.Point(216, 19);
			this.btnAddWall.Name = "btnAddWall";
			this.btnAddWall.Size = new System.Drawing.Size(72, 23);
			this.btnAddWall.TabIndex = 2;
			this.btnAddWall.Text = "Add";
			this.btnAddWall.Click += new System.EventHandler(this.btnAddWall_Click);
			// 
			// btnRemoveWall
			// 
			this.btnRemoveWall.Location = new System.Drawing.Point(292, 19);
			this.btnRemoveWall.Name = "btnRemoveWall";
			this.btnRemoveWall.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveWall.TabIndex = 3;
			this.btnRemoveWall.Text = "Remove";
			this.btnRemoveWall.Click += new System.EventHandler(this.btnRemoveWall_Click);
			// 
			// lstWalls
			// 
			this.lstWalls.Location = new System.Drawing.Point(8, 48);
			this.lstWalls.Name = "lstWalls";
			this.lstWalls.Size = new System.Drawing.Size(160, 144);
			this.lstWalls.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(176, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 20);
			this.label1.TabIndex = 5;
			this.label1.Text = "Name";
			// 
			// txtWallName
			// 
			this.txtWallName.Location = new System.Drawing.Point(284, 48);
			this.txtWallName.Name = "txtWallName";
			this.txtWallName.Size = new System.Drawing.Size(80, 20);
			this.txtWallName.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 20);
			this.label2.TabIndex = 7;
			this.label2.Text = "Length";
			// 
			// txtWallLength
			// 
			this.txtWallLength.Location = new System.Drawing.Point(284, 72);
			this.txtWallLength.Name = "txtWallLength";
			this.txtWallLength.Size = new System.Drawing.Size(80, 20);
			this.txtWallLength.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 20);
			this.label3.TabIndex = 9;
			this.label3.Text = "Height";
			// 
			// txtWallHeight
			// 
			this.txtWallHeight.Location = new System.Drawing.Point(284, 96);
			this.txtWallHeight.Name = "txtWallHeight";
			this.txtWallHeight.Size = new System.Drawing.Size(80, 20);
			this.txtWallHeight.TabIndex = 10;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(176, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 20);
			this.label4.TabIndex = 11;
			this.label4.Text = "R-Value";
			// 
			// txtWallRValue
			// 
			this.txtWallRValue.Location = new System.Drawing.Point(284, 120);
			this.txtWallRValue.Name = "txtWallRValue";
			this.txtWallRValue.Size = new System.Drawing.Size(80, 20);
			this.txtWallRValue.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(176, 144);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 20);
			this.label5.TabIndex = 13;
			this.label5.Text = "Sill Crack Inf.";
			// 
			// txtWallSillCrackInf
			// 
			this.txtWallSillCrackInf.Location = new System.Drawing.Point(284, 144);
			this.txtWallSillCrackInf.Name = "txtWallSillCrackInf";
			this.txtWallSillCrackInf.Size = new System.Drawing.Size(80, 20);
			this.txtWallSillCrackInf.TabIndex = 14;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(176, 168);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 20);
			this.label6.TabIndex = 15;
			this.label6.Text = "Ceiling Joint Inf.";
			// 
			// txtCeilingJointInf
			// 
			this.txtCeilingJointInf.Location = new System.Drawing.Point(284, 168);
			this.txtCeilingJointInf.Name = "txtCeilingJointInf";
			this.txtCeilingJointInf.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingJointInf.TabIndex = 16;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbWindows);
			this.groupBox2.Controls.Add(this.btnAddWindow);
			this.groupBox2.Controls.Add(this.btnRemoveWindow);
			this.groupBox2.Controls.Add(this.lstWindows);
			this.groupBox2.Controls.Add(this.grpWindowInformation);
			this.groupBox2.Location = new System.Drawing.Point(8, 216);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(376, 208);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Windows in Wall";
			// 
			// cmbWindows
			// 
			this.cmbWindows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWindows.Location = new System.Drawing.Point(8, 20);
			this.cmbWindows.Name = "cmbWindows";
			this.cmbWindows.Size = new System.Drawing.Size(200, 21);
			this.cmbWindows.TabIndex = 18;
			// 
			// btnAddWindow
			// 
			this.btnAddWindow.Location = new System.Drawing.Point(216, 19);
			this.btnAddWindow.Name = "btnAddWindow";
			this.btnAddWindow.Size = new System.Drawing.Size(72, 23);
			this.btnAddWindow.TabIndex = 19;
			this.btnAddWindow.Text = "Add";
			this.btnAddWindow.Click += new System.EventHandler(this.btnAddWindow_Click);
			// 
			// btnRemoveWindow
			// 
			this.btnRemoveWindow.Location = new System.Drawing.Point(292, 19);
			this.btnRemoveWindow.Name = "btnRemoveWindow";
			this.btnRemoveWindow.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveWindow.TabIndex = 20;
			this.btnRemoveWindow.Text = "Remove";
			this.btnRemoveWindow.Click += new System.EventHandler(this.btnRemoveWindow_Click);
			// 
			// lstWindows
			// 
			this.lstWindows.Location = new System.Drawing.Point(8, 48);
			this.lstWindows.Name = "lstWindows";
			this.lstWindows.Size = new System.Drawing.Size(160, 152);
			this.lstWindows.TabIndex = 21;
			// 
			// grpWindowInformation
			// 
			this.grpWindowInformation.Controls.Add(this.label7);
			this.grpWindowInformation.Controls.Add(this.txtWindowName);
			this.grpWindowInformation.Controls.Add(this.label8);
			this.grpWindowInformation.Controls.Add(this.txtWindowWidth);
			this.grpWindowInformation.Controls.Add(this.label9);
			this.grpWindowInformation.Controls.Add(this.txtWindowHeight);
			this.grpWindowInformation.Controls.Add(this.label10);
			this.grpWindowInformation.Controls.Add(this.txtWindowRValue);
			this.grpWindowInformation.Controls.Add(this.label11);
			this.grpWindowInformation.Controls.Add(this.txtWindowInfiltration);
			this.grpWindowInformation.Controls.Add(this.label12);
			this.grpWindowInformation.Controls.Add(this.txtWindowFrameInfiltration);
			this.grpWindowInformation.Controls.Add(this.label13);
			this.grpWindowInformation.Controls.Add(this.cmbWindowQuantity);
			this.grpWindowInformation.Enabled = false;
			this.grpWindowInformation.Location = new System.Drawing.Point(172, 44);
			this.grpWindowInformation.Name = "grpWindowInformation";
			this.grpWindowInformation.Size = new System.Drawing.Size(196, 160);
			this.grpWindowInformation.TabIndex = 22;
			this.grpWindowInformation.TabStop = false;
			this.grpWindowInformation.Text = "Window";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(6, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 20);
			this.label7.TabIndex = 23;
			this.label7.Text = "Name";
			// 
			// txtWindowName
			// 
			this.txtWindowName.Location = new System.Drawing.Point(110, 16);
			this.txtWindowName.Name = "txtWindowName";
			this.txtWindowName.Size = new System.Drawing.Size(80, 20);
			this.txtWindowName.TabIndex = 24;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 36);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 20);
			this.label8.TabIndex = 25;
			this.label8.Text = "Width";
			// 
			// txtWindowWidth
			// 
			this.txtWindowWidth.Location = new System.Drawing.Point(110, 36);
			this.txtWindowWidth.Name = "txtWindowWidth";
			this.txtWindowWidth.Size = new System.Drawing.Size(80, 20);
			this.txtWindowWidth.TabIndex = 26;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(6, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 20);
			this.label9.TabIndex = 27;
			this.label9.Text = "Height";
			// 
			// txtWindowHeight
			// 
			this.txtWindowHeight.Location = new System.Drawing.Point(110, 56);
			this.txtWindowHeight.Name = "txtWindowHeight";
			this.txtWindowHeight.Size = new System.Drawing.Size(80, 20);
			this.txtWindowHeight.TabIndex = 28;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 76);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 20);
			this.label10.TabIndex = 29;
			this.label10.Text = "R-Value";
			// 
			// txtWindowRValue
			// 
			this.txtWindowRValue.Location = new System.Drawing.Point(110, 76);
			this.txtWindowRValue.Name = "txtWindowRValue";
			this.txtWindowRValue.Size = new System.Drawing.Size(80, 20);
			this.txtWindowRValue.TabIndex = 30;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(6, 96);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 20);
			this.label11.TabIndex = 31;
			this.label11.Text = "Infiltration";
			// 
			// txtWindowInfiltration
			// 
			this.txtWindowInfiltration.Location = new System.Drawing.Point(110, 96);
			this.txtWindowInfiltration.Name = "txtWindowInfiltration";
			this.txtWindowInfiltration.Size = new System.Drawing.Size(80, 20);
			this.txtWindowInfiltration.TabIndex = 32;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(6, 116);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(100, 20);
			this.label12.TabIndex = 33;
			this.label12.Text = "Frame Inf.";
			// 
			// txtWindowFrameInfiltration
			// 
			this.txtWindowFrameInfiltration.Location = new System.Drawing.Point(110, 116);
			this.txtWindowFrameInfiltration.Name = "txtWindowFrameInfiltration";
			this.txtWindowFrameInfiltration.Size = new System.Drawing.Size(80, 20);
			this.txtWindowFrameInfiltration.TabIndex = 34;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 136);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(100, 20);
			this.label13.TabIndex = 35;
			this.label13.Text = "Quantity";
			// 
			// cmbWindowQuantity
			// 
			this.cmbWindowQuantity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWindowQuantity.Location = new System.Drawing.Point(110, 136);
			this.cmbWindowQuantity.Name = "cmbWindowQuantity";
			this.cmbWindowQuantity.Size = new System.Drawing.Size(80, 21);
			this.cmbWindowQuantity.TabIndex = 36;
			this.cmbWindowQuantity.SelectedIndexChanged += new System.EventHandler(this.cmbWindowQuantity_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbDoors);
			this.groupBox3.Controls.Add(this.btnAddDoor);
			this.groupBox3.Controls.Add(this.btnRemoveDoor);
			this.groupBox3.Controls.Add(this.lstDoors);
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Location = new System.Drawing.Point(8, 432);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(376, 208);
			this.groupBox3.TabIndex = 37;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Doors in Wall";
			// 
			// cmbDoors
			// 
			this.cmbDoors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDoors.Location = new System.Drawing.Point(8, 20);
			this.cmbDoors.Name = "cmbDoors";
			this.cmbDoors.Size = new System.Drawing.Size(200, 21);
			this.cmbDoors.TabIndex = 38;
			// 
			// btnAddDoor
			// 
			this.btnAddDoor.Location = new System.Drawing.Point(216, 19);
			this.btnAddDoor.Name = "btnAddDoor";
			this.btnAddDoor.Size = new System.Drawing.Size(72, 23);
			this.btnAddDoor.TabIndex = 39;
			this.btnAddDoor.Text = "Add";
			this.btnAddDoor.Click += new System.EventHandler(this.btnAddDoor_Click);
			// 
			// btnRemoveDoor
			// 
			this.btnRemoveDoor.Location = new System.Drawing.Point(292, 19);
			this.btnRemoveDoor.Name = "btnRemoveDoor";
			this.btnRemoveDoor.Size = new System.Drawing.Size(72, 23);
			this.btnRemoveDoor.TabIndex = 40;
			this.btnRemoveDoor.Text = "Remove";
			this.btnRemoveDoor.Click += new System.EventHandler(this.btnRemoveDoor_Click);
			// 
			// lstDoors
			// 
			this.lstDoors.Location = new System.Drawing.Point(8, 48);
			this.lstDoors.Name = "lstDoors";
			this.lstDoors.Size = new System.Drawing.Size(160, 152);
			this.lstDoors.TabIndex = 41;
			this.lstDoors.SelectedIndexChanged += new System.EventHandler(this.lstDoors_SelectedIndexChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.txtDoorName);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.txtDoorWidth);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.txtDoorHeight);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.txtDoorRValue);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.txtDoorInfiltration);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.txtDoorFrameInfiltration);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.cmbDoorQuantity);
			this.groupBox4.Location = new System.Drawing.Point(172, 44);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(196, 160);
			this.groupBox4.TabIndex = 42;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Door";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(6, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(100, 20);
			this.label14.TabIndex = 43;
			this.label14.Text = "Name";
			// 
			// txtDoorName
			// 
			this.txtDoorName.Location = new System.Drawing.Point(110, 16);
			this.txtDoorName.Name = "txtDoorName";
			this.txtDoorName.Size = new System.Drawing.Size(80, 20);
			this.txtDoorName.TabIndex = 44;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(6, 36);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(100, 20);
			this.label15.TabIndex = 45;
			this.label15.Text = "Width";
			// 
			// txtDoorWidth
			// 
			this.txtDoorWidth.Location = new System.Drawing.Point(110, 36);
			this.txtDoorWidth.Name = "txtDoorWidth";
			this.txtDoorWidth.Size = new System.Drawing.Size(80, 20);
			this.txtDoorWidth.TabIndex = 46;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(6, 56);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(100, 20);
			this.label16.TabIndex = 47;
			this.label16.Text = "Height";
			// 
			// txtDoorHeight
			// 
			this.txtDoorHeight.Location = new System.Drawing.Point(110, 56);
			this.txtDoorHeight.Name = "txtDoorHeight";
			this.txtDoorHeight.Size = new System.Drawing.Size(80, 20);
			this.txtDoorHeight.TabIndex = 48;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(6, 76);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(100, 20);
			this.label17.TabIndex = 49;
			this.label17.Text = "R-Value";
			// 
			// txtDoorRValue
			// 
			this.txtDoorRValue.Location = new System.Drawing.Point(110, 76);
			this.txtDoorRValue.Name = "txtDoorRValue";
			this.txtDoorRValue.Size = new System.Drawing.Size(80, 20);
			this.txtDoorRValue.TabIndex = 50;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(6, 96);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 20);
			this.label18.TabIndex = 51;
			this.label18.Text = "Infiltration";
			// 
			// txtDoorInfiltration
			// 
			this.txtDoorInfiltration.Location = new System.Drawing.Point(110, 96);
			this.txtDoorInfiltration.Name = "txtDoorInfiltration";
			this.txtDoorInfiltration.Size = new System.Drawing.Size(80, 20);
			this.txtDoorInfiltration.TabIndex = 52;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(6, 116);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(100, 20);
			this.label19.TabIndex = 53;
			this.label19.Text = "Frame Inf.";
			// 
			// txtDoorFrameInfiltration
			// 
			this.txtDoorFrameInfiltration.Location = new System.Drawing.Point(110, 116);
			this.txtDoorFrameInfiltration.Name = "txtDoorFrameInfiltration";
			this.txtDoorFrameInfiltration.Size = new System.Drawing.Size(80, 20);
			this.txtDoorFrameInfiltration.TabIndex = 54;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(6, 136);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(100, 20);
			this.label20.TabIndex = 55;
			this.label20.Text = "Quantity";
			// 
			// cmbDoorQuantity
			// 
			this.cmbDoorQuantity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDoorQuantity.Location = new System.Drawing.Point(110, 136);
			this.cmbDoorQuantity.Name = "cmbDoorQuantity";
			this.cmbDoorQuantity.Size = new System.Drawing.Size(80, 21);
			this.cmbDoorQuantity.TabIndex = 56;
			this.cmbDoorQuantity.SelectedIndexChanged += new System.EventHandler(this.cmbDoorQuantity_SelectedIndexChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cmbCeiling);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.txtCeilingName);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.txtCeilingLength);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.txtCeilingWidth);
			this.groupBox5.Controls.Add(this.label24);
			this.groupBox5.Controls.Add(this.txtCeilingRValue);
			this.groupBox5.Location = new System.Drawing.Point(392, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(184, 200);
			this.groupBox5.TabIndex = 57;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Ceiling";
			// 
			// cmbCeiling
			// 
			this.cmbCeiling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCeiling.Location = new System.Drawing.Point(8, 20);
			this.cmbCeiling.Name = "cmbCeiling";
			this.cmbCeiling.Size = new System.Drawing.Size(168, 21);
			this.cmbCeiling.TabIndex = 58;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 48);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(84, 20);
			this.label21.TabIndex = 59;
			this.label21.Text = "Name";
			// 
			// txtCeilingName
			// 
			this.txtCeilingName.Location = new System.Drawing.Point(96, 48);
			this.txtCeilingName.Name = "txtCeilingName";
			this.txtCeilingName.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingName.TabIndex = 60;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 72);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(84, 20);
			this.label22.TabIndex = 61;
			this.label22.Text = "Length";
			// 
			// txtCeilingLength
			// 
			this.txtCeilingLength.Location = new System.Drawing.Point(96, 72);
			this.txtCeilingLength.Name = "txtCeilingLength";
			this.txtCeilingLength.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingLength.TabIndex = 62;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 96);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(84, 20);
			this.label23.TabIndex = 63;
			this.label23.Text = "Width";
			// 
			// txtCeilingWidth
			// 
			this.txtCeilingWidth.Location = new System.Drawing.Point(96, 96);
			this.txtCeilingWidth.Name = "txtCeilingWidth";
			this.txtCeilingWidth.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingWidth.TabIndex = 64;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(8, 120);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(84, 20);
			this.label24.TabIndex = 65;
			this.label24.Text = "R-Value";
			// 
			// txtCeilingRValue
			// 
			this.txtCeilingRValue.Location = new System.Drawing.Point(96, 120);
			this.txtCeilingRValue.Name = "txtCeilingRValue";
			this.txtCeilingRValue.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingRValue.TabIndex = 66;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cmbSkylights);
			this.groupBox6.Controls.Add(this.label25);
			this.groupBox6.Controls.Add(this.txtSkylightName);
			this.groupBox6.Controls.Add(this.label26);
			this.groupBox6.Controls.Add(this.txtSkylightLength);
			this.groupBox6.Controls.Add(this.label27);
			this.groupBox6.Controls.Add(this.txtSkylightWidth);
			this.groupBox6.Controls.Add(this.label28);
			this.groupBox6.Controls.Add(this.txtSkylightRValue);
			this.groupBox6.Controls.Add(this.label29);
			this.groupBox6.Controls.Add(this.txtSkylightInfiltration);
			this.groupBox6.Controls.Add(this.label30);
			this.groupBox6.Controls.Add(this.txtSkylightFrameInfiltration);
			this.groupBox6.Controls.Add(this.button24);
			this.groupBox6.Controls.Add(this.button23);
			this.groupBox6.Location = new System.Drawing.Point(584, 8);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(192, 200);
			this.groupBox6.TabIndex = 67;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Skylight";
			// 
			// cmbSkylights
			// 
			this.cmbSkylights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSkylights.Location = new System.Drawing.Point(8, 20);
			this.cmbSkylights.Name = "cmbSkylights";
			this.cmbSkylights.Size = new System.Drawing.Size(176, 21);
			this.cmbSkylights.TabIndex = 68;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(8, 48);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(84, 20);
			this.label25.TabIndex = 69;
			this.label25.Text = "Name";
			// 
			// txtSkylightName
			// 
			this.txtSkylightName.Location = new System.Drawing.Point(96, 48);
			this.txtSkylightName.Name = "txtSkylightName";
			this.txtSkylightName.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightName.TabIndex = 70;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(8, 72);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(84, 20);
			this.label26.TabIndex = 71;
			this.label26.Text = "Length";
			// 
			// txtSkylightLength
			// 
			this.txtSkylightLength.Location = new System.Drawing.Point(96, 72);
			this.txtSkylightLength.Name = "txtSkylightLength";
			this.txtSkylightLength.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightLength.TabIndex = 72;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 96);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(84, 20);
			this.label27.TabIndex = 73;
			this.label27.Text = "Width";
			// 
			// txtSkylightWidth
			// 
			this.txtSkylightWidth.Location = new System.Drawing.Point(96, 96);
			this.txtSkylightWidth.Name = "txtSkylightWidth";
			this.txtSkylightWidth.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightWidth.TabIndex = 74;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 120);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(84, 20);
			this.label28.TabIndex = 75;
			this.label28.Text = "R-Value";
			// 
			// txtSkylightRValue
			// 
			this.txtSkylightRValue.Location = new System.Drawing.Point(96, 120);
			this.txtSkylightRValue.Name = "txtSkylightRValue";
			this.txtSkylightRValue.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightRValue.TabIndex = 76;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 144);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(84, 20);
			this.label29.TabIndex = 77;
			this.label29.Text = "Infiltration";
			// 
			// txtSkylightInfiltration
			// 
			this.txtSkylightInfiltration.Location = new System.Drawing.Point(96, 144);
			this.txtSkylightInfiltration.Name = "txtSkylightInfiltration";
			this.txtSkylightInfiltration.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightInfiltration.TabIndex = 78;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 168);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(84, 20);
			this.label30.TabIndex = 79;
			this.label30.Text = "Frame Inf.";
			// 
			// txtSkylightFrameInfiltration
			// 
			this.txtSkylightFrameInfiltration.Location = new System.Drawing.Point(96, 168);
			this.txtSkylightFrameInfiltration.Name = "txtSkylightFrameInfiltration";
			this.txtSkylightFrameInfiltration.Size = new System.Drawing.Size(64, 20);
			this.txtSkylightFrameInfiltration.TabIndex = 80;
			// 
			// button24
			// 
			this.button24.Location = new System.Drawing.Point(160, 144);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(24, 23);
			this.button24.TabIndex = 81;
			this.button24.Text = "...";
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// button23
			// 
			this.button23.Location = new System.Drawing.Point(160, 168);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(24, 23);
			this.button23.TabIndex = 82;
			this.button23.Text = "...";
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.imgCalculator);
			this.groupBox7.Controls.Add(this.label31);
			this.groupBox7.Controls.Add(this.txtACH);
			this.groupBox7.Controls.Add(this.label32);
			this.groupBox7.Controls.Add(this.txtCFM);
			this.groupBox7.Location = new System.Drawing.Point(392, 216);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(384, 56);
			this.groupBox7.TabIndex = 83;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Air Changes";
			// 
			// imgCalculator
			// 
			this.imgCalculator.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgCalculator.Location = new System.Drawing.Point(8, 16);
			this.imgCalculator.Name = "imgCalculator";
			this.imgCalculator.Size = new System.Drawing.Size(32, 32);
			this.imgCalculator.TabIndex = 84;
			this.imgCalculator.TabStop = false;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(56, 22);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(40, 20);
			this.label31.TabIndex = 85;
			this.label31.Text = "ACH";
			// 
			// txtACH
			// 
			this.txtACH.Location = new System.Drawing.Point(100, 22);
			this.txtACH.Name = "txtACH";
			this.txtACH.Size = new System.Drawing.Size(80, 20);
			this.txtACH.TabIndex = 86;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(200, 22);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(40, 20);
			this.label32.TabIndex = 87;
			this.label32.Text = "CFM";
			// 
			// txtCFM
			// 
			this.txtCFM.Location = new System.Drawing.Point(244, 22);
			this.txtCFM.Name = "txtCFM";
			this.txtCFM.Size = new System.Drawing.Size(80, 20);
			this.txtCFM.TabIndex = 88;
			// 
			// grpInfiltrations
			// 
			this.grpInfiltrations.Controls.Add(this.label33);
			this.grpInfiltrations.Controls.Add(this.label34);
			this.grpInfiltrations.Controls.Add(this.label35);
			this.grpInfiltrations.Controls.Add(this.txtBoilers);
			this.grpInfiltrations.Controls.Add(this.txtBoilerInfiltration);
			this.grpInfiltrations.Controls.Add(this.button1);
			this.grpInfiltrations.Controls.Add(this.label36);
			this.grpInfiltrations.Controls.Add(this.txtAccessDoors);
			this.grpInfiltrations.Controls.Add(this.txtAccessDoorInfiltration);
			this.grpInfiltrations.Controls.Add(this.button2);
			this.grpInfiltrations.Controls.Add(this.label37);
			this.grpInfiltrations.Controls.Add(this.txtFireplaces);
			this.grpInfiltrations.Controls.Add(this.txtFireplaceInfiltration);
			this.grpInfiltrations.Controls.Add(this.button3);
			this.grpInfiltrations.Controls.Add(this.label38);
			this.grpInfiltrations.Controls.Add(this.txtClothesDryers);
			this.grpInfiltrations.Controls.Add(this.txtClothesDryerInfiltration);
			this.grpInfiltrations.Controls.Add(this.button6);
			this.grpInfiltrations.Controls.Add(this.label39);
			this.grpInfiltrations.Controls.Add(this.txtExhaustFans);
			this.grpInfiltrations.Controls.Add(this.txtExhaustFanInfiltration);
			this.grpInfiltrations.Controls.Add(this.button5);
			this.grpInfiltrations.Controls.Add(this.label40);
			this.grpInfiltrations.Controls.Add(this.txtPipe);
			this.grpInfiltrations.Controls.Add(this.txtPipeInfiltration);
			this.grpInfiltrations.Controls.Add(this.button4);
			this.grpInfiltrations.Controls.Add(this.label41);
			this.grpInfiltrations.Controls.Add(this.txtRecessedLights);
			this.grpInfiltrations.Controls.Add(this.txtRecessedLightInfiltration);
			this.grpInfiltrations.Controls.Add(this.button7);
			this.grpInfiltrations.Location = new System.Drawing.Point(392, 280);
			this.grpInfiltrations.Name = "grpInfiltrations";
			this.grpInfiltrations.Size = new System.Drawing.Size(384, 208);
			this.grpInfiltrations.TabIndex = 89;
			this.grpInfiltrations.TabStop = false;
			this.grpInfiltrations.Text = "Leakage Sources";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(184, 16);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(56, 20);
			this.label33.TabIndex = 90;
			this.label33.Text = "Count";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(248, 16);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(72, 20);
			this.label34.TabIndex = 91;
			this.label34.Text = "Rate";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 36);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(172, 20);
			this.label35.TabIndex = 92;
			this.label35.Text = "Boilers / Heaters / Air Con.";
			// 
			// txtBoilers
			// 
			this.txtBoilers.Location = new System.Drawing.Point(184, 36);
			this.txtBoilers.Name = "txtBoilers";
			this.txtBoilers.Size = new System.Drawing.Size(56, 20);
			this.txtBoilers.TabIndex = 93;
			this.txtBoilers.TextChanged += new System.EventHandler(this.txtBoilers_TextChanged);
			// 
			// txtBoilerInfiltration
			// 
			this.txtBoilerInfiltration.Location = new System.Drawing.Point(248, 36);
			this.txtBoilerInfiltration.Name = "txtBoilerInfiltration";
			this.txtBoilerInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtBoilerInfiltration.TabIndex = 94;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(324, 35);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(52, 23);
			this.button1.TabIndex = 95;
			this.button1.Text = "Typical";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 60);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(172, 20);
			this.label36.TabIndex = 96;
			this.label36.Text = "Access Doors";
			// 
			// txtAccessDoors
			// 
			this.txtAccessDoors.Location = new System.Drawing.Point(184, 60);
			this.txtAccessDoors.Name = "txtAccessDoors";
			this.txtAccessDoors.Size = new System.Drawing.Size(56, 20);
			this.txtAccessDoors.TabIndex = 97;
			// 
			// txtAccessDoorInfiltration
			// 
			this.txtAccessDoorInfiltration.Location = new System.Drawing.Point(248, 60);
			this.txtAccessDoorInfiltration.Name = "txtAccessDoorInfiltration";
			this.txtAccessDoorInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtAccessDoorInfiltration.TabIndex = 98;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(324, 59);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(52, 23);
			this.button2.TabIndex = 99;
			this.button2.Text = "Typical";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(8, 84);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(172, 20);
			this.label37.TabIndex = 100;
			this.label37.Text = "Fireplaces";
			// 
			// txtFireplaces
			// 
			this.txtFireplaces.Location = new System.Drawing.Point(184, 84);
			this.txtFireplaces.Name = "txtFireplaces";
			this.txtFireplaces.Size = new System.Drawing.Size(56, 20);
			this.txtFireplaces.TabIndex = 101;
			// 
			// txtFireplaceInfiltration
			// 
			this.txtFireplaceInfiltration.Location = new System.Drawing.Point(248, 84);
			this.txtFireplaceInfiltration.Name = "txtFireplaceInfiltration";
			this.txtFireplaceInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtFireplaceInfiltration.TabIndex = 102;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(324, 83);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(52, 23);
			this.button3.TabIndex = 103;
			this.button3.Text = "Typical";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(8, 108);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(172, 20);
			this.label38.TabIndex = 104;
			this.label38.Text = "Clothes Dryers";
			// 
			// txtClothesDryers
			// 
			this.txtClothesDryers.Location = new System.Drawing.Point(184, 108);
			this.txtClothesDryers.Name = "txtClothesDryers";
			this.txtClothesDryers.Size = new System.Drawing.Size(56, 20);
			this.txtClothesDryers.TabIndex = 105;
			// 
			// txtClothesDryerInfiltration
			// 
			this.txtClothesDryerInfiltration.Location = new System.Drawing.Point(248, 108);
			this.txtClothesDryerInfiltration.Name = "txtClothesDryerInfiltration";
			this.txtClothesDryerInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtClothesDryerInfiltration.TabIndex = 106;
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(324, 107);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(52, 23);
			this.button6.TabIndex = 107;
			this.button6.Text = "Typical";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(8, 132);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(172, 20);
			this.label39.TabIndex = 108;
			this.label39.Text = "Exhaust Fans";
			// 
			// txtExhaustFans
			// 
			this.txtExhaustFans.Location = new System.Drawing.Point(184, 132);
			this.txtExhaustFans.Name = "txtExhaustFans";
			this.txtExhaustFans.Size = new System.Drawing.Size(56, 20);
			this.txtExhaustFans.TabIndex = 109;
			// 
			// txtExhaustFanInfiltration
			// 
			this.txtExhaustFanInfiltration.Location = new System.Drawing.Point(248, 132);
			this.txtExhaustFanInfiltration.Name = "txtExhaustFanInfiltration";
			this.txtExhaustFanInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtExhaustFanInfiltration.TabIndex = 110;
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(324, 131);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(52, 23);
			this.button5.TabIndex = 111;
			this.button5.Text = "Typical";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(8, 156);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(172, 20);
			this.label40.TabIndex = 112;
			this.label40.Text = "Pipe / Duct Penetrations";
			// 
			// txtPipe
			// 
			this.txtPipe.Location = new System.Drawing.Point(184, 156);
			this.txtPipe.Name = "txtPipe";
			this.txtPipe.Size = new System.Drawing.Size(56, 20);
			this.txtPipe.TabIndex = 113;
			// 
			// txtPipeInfiltration
			// 
			this.txtPipeInfiltration.Location = new System.Drawing.Point(248, 156);
			this.txtPipeInfiltration.Name = "txtPipeInfiltration";
			this.txtPipeInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtPipeInfiltration.TabIndex = 114;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(324, 155);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(52, 23);
			this.button4.TabIndex = 115;
			this.button4.Text = "Typical";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(8, 180);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(172, 20);
			this.label41.TabIndex = 116;
			this.label41.Text = "Recessed Lights";
			// 
			// txtRecessedLights
			// 
			this.txtRecessedLights.Location = new System.Drawing.Point(184, 180);
			this.txtRecessedLights.Name = "txtRecessedLights";
			this.txtRecessedLights.Size = new System.Drawing.Size(56, 20);
			this.txtRecessedLights.TabIndex = 117;
			// 
			// txtRecessedLightInfiltration
			// 
			this.txtRecessedLightInfiltration.Location = new System.Drawing.Point(248, 180);
			this.txtRecessedLightInfiltration.Name = "txtRecessedLightInfiltration";
			this.txtRecessedLightInfiltration.Size = new System.Drawing.Size(72, 20);
			this.txtRecessedLightInfiltration.TabIndex = 118;
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(324, 179);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(52, 23);
			this.button7.TabIndex = 119;
			this.button7.Text = "Typical";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// grpAdditionalInfo
			// 
			this.grpAdditionalInfo.Controls.Add(this.label42);
			this.grpAdditionalInfo.Controls.Add(this.cmbShielding);
			this.grpAdditionalInfo.Controls.Add(this.label43);
			this.grpAdditionalInfo.Controls.Add(this.txtStories);
			this.grpAdditionalInfo.Controls.Add(this.label44);
			this.grpAdditionalInfo.Controls.Add(this.txtCeilingHeight);
			this.grpAdditionalInfo.Location = new System.Drawing.Point(392, 496);
			this.grpAdditionalInfo.Name = "grpAdditionalInfo";
			this.grpAdditionalInfo.Size = new System.Drawing.Size(384, 104);
			this.grpAdditionalInfo.TabIndex = 120;
			this.grpAdditionalInfo.TabStop = false;
			this.grpAdditionalInfo.Text = "Building";
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(8, 20);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(120, 20);
			this.label42.TabIndex = 121;
			this.label42.Text = "Shielding";
			// 
			// cmbShielding
			// 
			this.cmbShielding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShielding.Location = new System.Drawing.Point(132, 20);
			this.cmbShielding.Name = "cmbShielding";
			this.cmbShielding.Size = new System.Drawing.Size(244, 21);
			this.cmbShielding.TabIndex = 122;
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(8, 48);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(120, 20);
			this.label43.TabIndex = 123;
			this.label43.Text = "Stories";
			// 
			// txtStories
			// 
			this.txtStories.Location = new System.Drawing.Point(132, 48);
			this.txtStories.Name = "txtStories";
			this.txtStories.Size = new System.Drawing.Size(80, 20);
			this.txtStories.TabIndex = 124;
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(8, 72);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(120, 20);
			this.label44.TabIndex = 125;
			this.label44.Text = "Ceiling Height";
			// 
			// txtCeilingHeight
			// 
			this.txtCeilingHeight.Location = new System.Drawing.Point(132, 72);
			this.txtCeilingHeight.Name = "txtCeilingHeight";
			this.txtCeilingHeight.Size = new System.Drawing.Size(80, 20);
			this.txtCeilingHeight.TabIndex = 126;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(700, 632);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 127;
			this.btnClose.Text = "Close";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			// 
			// HeatLossForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 664);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.grpInfiltrations);
			this.Controls.Add(this.grpAdditionalInfo);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HeatLossForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Heat Loss and Infiltration";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.grpWindowInformation.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.grpInfiltrations.ResumeLayout(false);
			this.grpAdditionalInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgCalculator)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
