/*
 * Edits the Hydronex quoting options held in Globals.CurrentProject.HydronexQuoter and shows a
 * suggested primary and secondary panel pair. The constructor fills the lists and loads the stored
 * values while updatingLists is set. After that, most control changes call SetVariables, which
 * copies the controls into the quoter and then calls SetValues to refresh the display. SetValues
 * also asks Globals.ChooseHydronexForProject for a suggestion and shows its names and pictures. If
 * that fails, it falls back to "No Primary" and "No Secondary" and logs the exception.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RadiantWorksObjects;
using RadiantWorksProcessing;

namespace AlveVan
{
	/// <summary>
	/// The project's quoter holds all the option state. The control itself keeps only the loading
	/// flag and the last log time stamp.
	/// </summary>
	public class HydronexChooserControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbPumpType;
		private System.Windows.Forms.CheckBox chkAutoFill;
		private System.Windows.Forms.CheckBox chkReset;
        private System.Windows.Forms.CheckBox chkHighTempZones;
		private System.Windows.Forms.ComboBox cmbTotalFlow;
		private System.Windows.Forms.ComboBox cmbNumZones;
		private System.Windows.Forms.ComboBox cmbBoilerType;

		/// <summary>
		/// Only the constructor sets this. When SetVariables calls SetValues, the flag is clear, so
		/// any control whose value actually changes there fires its handler and re-enters
		/// SetVariables.
		/// </summary>
		private bool updatingLists = false;
		private GroupBox grpAllHydronex;
		private GroupBox grpPrimary;
		private GroupBox grpHighTemp;
		private Label label3;
		private Label lblSuggestedPrimary;
		private ImageList imgListHydronex;
		private CheckBox chkIncludePrimary;
		private CheckBox chkIncludeSecondary;
		private PictureBox pctPrimary;
		private PictureBox pctSecondary;
		private Label lblSuggestedSecondary;
		private Label lblFlowUnits;
		private CheckBox chkAddExpansionTank;
		private Label label10;
		private TextBox txtBoilerVolume;
		private GroupBox grpExpansionTank;
		private GroupBox groupBox1;
		private RadioButton rdoInjection;
		private Label label2;
		private Label label8;
		private RadioButton rdoMixValves;
		private CheckBox chkQuoteHydronex;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the UTC time of the last exception logged by SetValues, as month/day/year with
		/// milliseconds. It stays empty until the first one.
		/// </summary>
		public string TimeStamp = "";

		/// <summary>
		/// The flag keeps the change handlers, which fire as the lists are filled and the stored
		/// values are loaded, from calling SetVariables and writing the list defaults over the
		/// project's saved choices.
		/// </summary>
		public HydronexChooserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			updatingLists=true;
			SetupLists();
			SetValues();
			updatingLists=false;

			// Replaces the designer's fixed unit text with the label Globals gives for the
			// project's unit system. It is set after loading, because no handler depends on it.
			lblFlowUnits.Text = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 10);

            // Hooked up here rather than in the designer code, so it only runs once loading has
            // finished.
            txtBoilerVolume.Validated += new EventHandler(txtBoilerVolume_Validated);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HydronexChooserControl));
			this.grpAllHydronex = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoMixValves = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.rdoInjection = new System.Windows.Forms.RadioButton();
			this.grpExpansionTank = new System.Windows.Forms.GroupBox();
			this.txtBoilerVolume = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.chkAddExpansionTank = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbPumpType = new System.Windows.Forms.ComboBox();
			this.grpPrimary = new System.Windows.Forms.GroupBox();
			this.chkAutoFill = new System.Windows.Forms.CheckBox();
			this.chkReset = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.chkHighTempZones = new System.Windows.Forms.CheckBox();
			this.grpHighTemp = new System.Windows.Forms.GroupBox();
			this.lblFlowUnits = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbTotalFlow = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbNumZones = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbBoilerType = new System.Windows.Forms.ComboBox();
			this.pctPrimary = new System.Windows.Forms.PictureBox();
			this.chkIncludePrimary = new System.Windows.Forms.CheckBox();
			this.chkIncludeSecondary = new System.Windows.Forms.CheckBox();
			this.lblSuggestedPrimary = new System.Windows.Forms.Label();
			this.imgListHydronex = new System.Windows.Forms.ImageList(this.components);
			this.lblSuggestedSecondary = new System.Windows.Forms.Label();
			this.pctSecondary = new System.Windows.Forms.PictureBox();
			this.chkQuoteHydronex = new System.Windows.Forms.CheckBox();
			this.grpAllHydronex.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpExpansionTank.SuspendLayout();
			this.grpPrimary.SuspendLayout();
			this.grpHighTemp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAllHydronex
			// 
			this.grpAllHydronex.Controls.Add(this.groupBox1);
			this.grpAllHydronex.Controls.Add(this.grpExpansionTank);
			this.grpAllHydronex.Controls.Add(this.chkAddExpansionTank);
			this.grpAllHydronex.Controls.Add(this.label9);
			this.grpAllHydronex.Controls.Add(this.cmbPumpType);
			this.grpAllHydronex.Controls.Add(this.grpPrimary);
			this.grpAllHydronex.Controls.Add(this.chkHighTempZones);
			this.grpAllHydronex.Controls.Add(this.grpHighTemp);
			this.grpAllHydronex.Controls.Add(this.label1);
			this.grpAllHydronex.Controls.Add(this.cmbBoilerType);
			this.grpAllHydronex.Location = new System.Drawing.Point(8, 32);
			this.grpAllHydronex.Name = "grpAllHydronex";
			this.grpAllHydronex.Size = new System.Drawing.Size(376, 352);
			this.grpAllHydronex.TabIndex = 20;
			this.grpAllHydronex.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdoMixValves);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.rdoInjection);
			this.groupBox1.Location = new System.Drawing.Point(200, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(168, 72);
			this.groupBox1.TabIndex = 34;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Secondary Panel";
			// 
			// rdoMixValves
			// 
			this.rdoMixValves.Location = new System.Drawing.Point(136, 38);
			this.rdoMixValves.Name = "rdoMixValves";
			this.rdoMixValves.Size = new System.Drawing.Size(24, 24);
			this.rdoMixValves.TabIndex = 16;
			this.rdoMixValves.CheckedChanged += new System.EventHandler(this.rdoMixValves_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "Injection";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label2.Click += new System.EventHandler(this.label2_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 40);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 16);
			this.label8.TabIndex = 14;
			this.label8.Text = "Mix Valves";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// rdoInjection
			// 
			this.rdoInjection.Checked = true;
			this.rdoInjection.Location = new System.Drawing.Point(136, 14);
			this.rdoInjection.Name = "rdoInjection";
			this.rdoInjection.Size = new System.Drawing.Size(24, 24);
			this.rdoInjection.TabIndex = 0;
			this.rdoInjection.TabStop = true;
			this.rdoInjection.CheckedChanged += new System.EventHandler(this.rdoInjection_CheckedChanged);
			// 
			// grpExpansionTank
			// 
			this.grpExpansionTank.Controls.Add(this.txtBoilerVolume);
			this.grpExpansionTank.Controls.Add(this.label10);
			this.grpExpansionTank.Location = new System.Drawing.Point(12, 296);
			this.grpExpansionTank.Name = "grpExpansionTank";
			this.grpExpansionTank.Size = new System.Drawing.Size(352, 44);
			this.grpExpansionTank.TabIndex = 33;
			this.grpExpansionTank.TabStop = false;
			// 
			// txtBoilerVolume
			// 
			this.txtBoilerVolume.Location = new System.Drawing.Point(176, 16);
			this.txtBoilerVolume.Name = "txtBoilerVolume";
			this.txtBoilerVolume.Size = new System.Drawing.Size(80, 19);
			this.txtBoilerVolume.TabIndex = 14;
			this.txtBoilerVolume.Text = "textBox1";
			this.txtBoilerVolume.TextChanged += new System.EventHandler(this.txtBoilerVolume_TextChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 16);
			this.label10.TabIndex = 13;
			this.label10.Text = "Boiler Volume";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkAddExpansionTank
			// 
			this.chkAddExpansionTank.Location = new System.Drawing.Point(24, 280);
			this.chkAddExpansionTank.Name = "chkAddExpansionTank";
			this.chkAddExpansionTank.Size = new System.Drawing.Size(232, 16);
			this.chkAddExpansionTank.TabIndex = 32;
			this.chkAddExpansionTank.Text = "Include Expansion Tank";
			this.chkAddExpansionTank.CheckedChanged += new System.EventHandler(this.chkAddExpansionTank_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(8, 240);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(168, 16);
			this.label9.TabIndex = 31;
			this.label9.Text = "Pump Type";
			this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cmbPumpType
			// 
			this.cmbPumpType.Location = new System.Drawing.Point(184, 240);
			this.cmbPumpType.Name = "cmbPumpType";
			this.cmbPumpType.Size = new System.Drawing.Size(184, 20);
			this.cmbPumpType.TabIndex = 30;
			this.cmbPumpType.Text = "comboBox4";
			this.cmbPumpType.SelectedIndexChanged += new System.EventHandler(this.cmbPumpType_SelectedIndexChanged);
			// 
			// grpPrimary
			// 
			this.grpPrimary.Controls.Add(this.chkAutoFill);
			this.grpPrimary.Controls.Add(this.chkReset);
			this.grpPrimary.Controls.Add(this.label6);
			this.grpPrimary.Controls.Add(this.label7);
			this.grpPrimary.Location = new System.Drawing.Point(16, 160);
			this.grpPrimary.Name = "grpPrimary";
			this.grpPrimary.Size = new System.Drawing.Size(168, 72);
			this.grpPrimary.TabIndex = 28;
			this.grpPrimary.TabStop = false;
			this.grpPrimary.Text = "Primary Panel";
			// 
			// chkAutoFill
			// 
			this.chkAutoFill.Location = new System.Drawing.Point(120, 40);
			this.chkAutoFill.Name = "chkAutoFill";
			this.chkAutoFill.Size = new System.Drawing.Size(16, 16);
			this.chkAutoFill.TabIndex = 19;
			this.chkAutoFill.CheckedChanged += new System.EventHandler(this.chkAutoFill_CheckedChanged);
			// 
			// chkReset
			// 
			this.chkReset.Location = new System.Drawing.Point(120, 16);
			this.chkReset.Name = "chkReset";
			this.chkReset.Size = new System.Drawing.Size(16, 16);
			this.chkReset.TabIndex = 18;
			this.chkReset.CheckedChanged += new System.EventHandler(this.chkReset_CheckedChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Reset";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(96, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "AutoFill";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkHighTempZones
			// 
			this.chkHighTempZones.Location = new System.Drawing.Point(24, 56);
			this.chkHighTempZones.Name = "chkHighTempZones";
			this.chkHighTempZones.Size = new System.Drawing.Size(232, 16);
			this.chkHighTempZones.TabIndex = 26;
			this.chkHighTempZones.Text = "High Temp Zones";
			this.chkHighTempZones.CheckedChanged += new System.EventHandler(this.chkHighTempZones_CheckedChanged);
			// 
			// grpHighTemp
			// 
			this.grpHighTemp.Controls.Add(this.lblFlowUnits);
			this.grpHighTemp.Controls.Add(this.label3);
			this.grpHighTemp.Controls.Add(this.cmbTotalFlow);
			this.grpHighTemp.Controls.Add(this.label5);
			this.grpHighTemp.Controls.Add(this.cmbNumZones);
			this.grpHighTemp.Controls.Add(this.label4);
			this.grpHighTemp.Location = new System.Drawing.Point(16, 72);
			this.grpHighTemp.Name = "grpHighTemp";
			this.grpHighTemp.Size = new System.Drawing.Size(352, 72);
			this.grpHighTemp.TabIndex = 25;
			this.grpHighTemp.TabStop = false;
			// 
			// lblFlowUnits
			// 
			this.lblFlowUnits.Location = new System.Drawing.Point(240, 40);
			this.lblFlowUnits.Name = "lblFlowUnits";
			this.lblFlowUnits.Size = new System.Drawing.Size(64, 16);
			this.lblFlowUnits.TabIndex = 16;
			this.lblFlowUnits.Text = "GPM";
			this.lblFlowUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(160, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 16);
			this.label3.TabIndex = 15;
			this.label3.Text = "<";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// cmbTotalFlow
			// 
			this.cmbTotalFlow.Location = new System.Drawing.Point(184, 40);
			this.cmbTotalFlow.Name = "cmbTotalFlow";
			this.cmbTotalFlow.Size = new System.Drawing.Size(56, 20);
			this.cmbTotalFlow.TabIndex = 14;
			this.cmbTotalFlow.Text = "comboBox5";
			this.cmbTotalFlow.SelectedIndexChanged += new System.EventHandler(this.cmbTotalFlow_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 16);
			this.label5.TabIndex = 13;
			this.label5.Text = "Number of Zones";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cmbNumZones
			// 
			this.cmbNumZones.Location = new System.Drawing.Point(184, 16);
			this.cmbNumZones.Name = "cmbNumZones";
			this.cmbNumZones.Size = new System.Drawing.Size(56, 20);
			this.cmbNumZones.TabIndex = 4;
			this.cmbNumZones.Text = "comboBox3";
			this.cmbNumZones.SelectedIndexChanged += new System.EventHandler(this.cmbNumZones_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "Total Flow Rate";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 22;
			this.label1.Text = "Boiler Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cmbBoilerType
			// 
			this.cmbBoilerType.Location = new System.Drawing.Point(184, 16);
			this.cmbBoilerType.Name = "cmbBoilerType";
			this.cmbBoilerType.Size = new System.Drawing.Size(184, 20);
			this.cmbBoilerType.TabIndex = 20;
			this.cmbBoilerType.Text = "comboBox1";
			this.cmbBoilerType.SelectedIndexChanged += new System.EventHandler(this.cmbBoilerType_SelectedIndexChanged);
			// 
			// pctPrimary
			// 
			this.pctPrimary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pctPrimary.Location = new System.Drawing.Point(16, 424);
			this.pctPrimary.Name = "pctPrimary";
			this.pctPrimary.Size = new System.Drawing.Size(168, 168);
			this.pctPrimary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pctPrimary.TabIndex = 23;
			this.pctPrimary.TabStop = false;
			// 
			// chkIncludePrimary
			// 
			this.chkIncludePrimary.Location = new System.Drawing.Point(24, 392);
			this.chkIncludePrimary.Name = "chkIncludePrimary";
			this.chkIncludePrimary.Size = new System.Drawing.Size(160, 32);
			this.chkIncludePrimary.TabIndex = 24;
			this.chkIncludePrimary.Text = "Include Primary Panel in Quote";
			this.chkIncludePrimary.CheckedChanged += new System.EventHandler(this.chkIncludePrimary_CheckedChanged_1);
			// 
			// chkIncludeSecondary
			// 
			this.chkIncludeSecondary.Location = new System.Drawing.Point(256, 392);
			this.chkIncludeSecondary.Name = "chkIncludeSecondary";
			this.chkIncludeSecondary.Size = new System.Drawing.Size(152, 32);
			this.chkIncludeSecondary.TabIndex = 26;
			this.chkIncludeSecondary.Text = "Include Secondary Panel(s) in Quote";
			this.chkIncludeSecondary.CheckedChanged += new System.EventHandler(this.chkIncludeSecondary_CheckedChanged);
			// 
			// lblSuggestedPrimary
			// 
			this.lblSuggestedPrimary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSuggestedPrimary.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSuggestedPrimary.Location = new System.Drawing.Point(16, 592);
			this.lblSuggestedPrimary.Name = "lblSuggestedPrimary";
			this.lblSuggestedPrimary.Size = new System.Drawing.Size(168, 32);
			this.lblSuggestedPrimary.TabIndex = 27;
			this.lblSuggestedPrimary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// imgListHydronex
			// 
			this.imgListHydronex.ImageSize = new System.Drawing.Size(96, 96);
			this.imgListHydronex.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListHydronex.ImageStream")));
			this.imgListHydronex.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblSuggestedSecondary
			// 
			this.lblSuggestedSecondary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSuggestedSecondary.Font = new System.Drawing.Font("Lucida Console", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSuggestedSecondary.Location = new System.Drawing.Point(248, 592);
			this.lblSuggestedSecondary.Name = "lblSuggestedSecondary";
			this.lblSuggestedSecondary.Size = new System.Drawing.Size(168, 32);
			this.lblSuggestedSecondary.TabIndex = 29;
			this.lblSuggestedSecondary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pctSecondary
			// 
			this.pctSecondary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pctSecondary.Location = new System.Drawing.Point(248, 424);
			this.pctSecondary.Name = "pctSecondary";
			this.pctSecondary.Size = new System.Drawing.Size(168, 168);
			this.pctSecondary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pctSecondary.TabIndex = 28;
			this.pctSecondary.TabStop = false;
			// 
			// chkQuoteHydronex
			// 
			this.chkQuoteHydronex.Location = new System.Drawing.Point(24, 0);
			this.chkQuoteHydronex.Name = "chkQuoteHydronex";
			this.chkQuoteHydronex.Size = new System.Drawing.Size(288, 32);
			this.chkQuoteHydronex.TabIndex = 30;
			this.chkQuoteHydronex.Text = "Include Hydronex in Quote";
			this.chkQuoteHydronex.CheckedChanged += new System.EventHandler(this.chkQuoteHydronex_CheckedChanged);
			// 
			// HydronexChooserControl
			// 
			this.Controls.Add(this.chkQuoteHydronex);
			this.Controls.Add(this.lblSuggestedSecondary);
			this.Controls.Add(this.pctSecondary);
			this.Controls.Add(this.lblSuggestedPrimary);
			this.Controls.Add(this.chkIncludeSecondary);
			this.Controls.Add(this.chkIncludePrimary);
			this.Controls.Add(this.pctPrimary);
			this.Controls.Add(this.grpAllHydronex);
			this.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "HydronexChooserControl";
			this.Size = new System.Drawing.Size(400, 392);
			this.grpAllHydronex.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpExpansionTank.ResumeLayout(false);
			this.grpPrimary.ResumeLayout(false);
			this.grpHighTemp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clear keeps repeated calls from adding the same entries twice. Each SelectedIndex
		/// assignment fires a SelectedIndexChanged handler, so this must run while updatingLists is
		/// set, or the first entries would be written into the project over its saved choices.
		/// </summary>
		public void SetupLists()
		{
			cmbBoilerType.Items.Clear();
			// The entries are descriptions, in the order Hydronex.BoilerTypeDescription gives
			// them. SetVariables turns the chosen text back into a type with GetBoilerType.
			foreach(string b in Hydronex.BoilerTypeDescription)
			{
				cmbBoilerType.Items.Add(b);
				}
			cmbBoilerType.SelectedIndex = 0;

			cmbNumZones.Items.Clear();
			// Zone counts from 1 to 20. Index 0 selects "1".
			for(int z=1; z<=20; z++)
			{
				cmbNumZones.Items.Add(z.ToString());
				}
			cmbNumZones.SelectedIndex = 0;

			cmbTotalFlow.Items.Clear();
			// Flow choices are whole numbers from 1 to 15, stored as a double.
			for(int f=1; f<=15; f++)
			{
				cmbTotalFlow.Items.Add(f.ToString());
				}
			cmbTotalFlow.SelectedIndex = 0;

			cmbPumpType.Items.Clear();
			// The pump list works like the boiler list; GetPumpType maps the chosen description
			// back.
			foreach(string p in Hydronex.PumpTypeDescription)
			{
				cmbPumpType.Items.Add(p);
				}
			cmbPumpType.SelectedIndex = 0;
			}

		/// <summary>
		/// Copies every stored quoter field into its control, then recomputes the suggestion. The
		/// high-temperature and expansion tank groups are enabled only when their flags are set. It
		/// runs once from the constructor and again at the end of each SetVariables call.
		/// </summary>
		public void SetValues()
		{
			chkHighTempZones.Checked = Globals.CurrentProject.HydronexQuoter.highTempZones;
			grpHighTemp.Enabled = Globals.CurrentProject.HydronexQuoter.highTempZones;

			chkIncludePrimary.Checked = Globals.CurrentProject.HydronexQuoter.includePrimaryPanel;
			chkIncludeSecondary.Checked = Globals.CurrentProject.HydronexQuoter.includeSecondaryPanel;

			chkReset.Checked = Globals.CurrentProject.HydronexQuoter.outdoorReset;
			chkAutoFill.Checked = Globals.CurrentProject.HydronexQuoter.autoFill;

			// Choices are read back by their text, so this description must match an entry that
			// GetBoilerType accepts.
			cmbBoilerType.Text = Hydronex.GetBoilerDescription(Globals.CurrentProject.HydronexQuoter.boilerType);

			// Values are set through Text rather than SelectedIndex. SetVariables parses that same
			// text back.
			cmbNumZones.Text = Globals.CurrentProject.HydronexQuoter.numHighTempZones.ToString();
			// A stored 3.0 prints as "3", the same text as the list entry, so the stored value
			// maps back to a list entry.
			cmbTotalFlow.Text = Globals.CurrentProject.HydronexQuoter.highTempZonesFlow.ToString();

			cmbPumpType.Text = Hydronex.GetPumpDescription(Globals.CurrentProject.HydronexQuoter.pumpType);

			chkAddExpansionTank.Checked = Globals.CurrentProject.HydronexQuoter.includeExpansionTank;
			grpExpansionTank.Enabled = Globals.CurrentProject.HydronexQuoter.includeExpansionTank;

            txtBoilerVolume.Text = Globals.CurrentProject.HydronexQuoter.boilerVolume.ToString();

			rdoInjection.Checked = Globals.CurrentProject.HydronexQuoter.secondaryInjection;
			// Both buttons are set from the one flag, so exactly one shows as checked.
			rdoMixValves.Checked = !Globals.CurrentProject.HydronexQuoter.secondaryInjection;

            chkQuoteHydronex.Checked = Globals.CurrentProject.HydronexQuoter.includeHydronex;

            // update suggestions
            try
            {
                // These volatile materials must not stay in the main list or they would show up in the project's color selection, so the list is cleared before and after.
                Globals.CurrentProject.VolatileMaterials.Clear();
                // Element 0 is read as a primary type and element 1 as a secondary distribution
                // type. Any exception, including one from a shorter array or a missing image
                // index, drops into the catch below.
                int[] combo = Globals.ChooseHydronexForProject();
                Globals.CurrentProject.VolatileMaterials.Clear();

                // A negative index means no panel was chosen.
                if (combo[0] >= 0)
                {
                    // The enum's ToString gives the member name, or the plain number when the
                    // value is not a defined member.
                    lblSuggestedPrimary.Text = ((Hydronex.PrimaryType)(combo[0])).ToString();
                    // Primary types 0 and 1 share image 0, and every other type uses image 1.
                    if (combo[0] == 0 || combo[0] == 1)
                    {
                        pctPrimary.Image = imgListHydronex.Images[0];
                        }
                    else
                    {
                        pctPrimary.Image = imgListHydronex.Images[1];
                        }
                    }
                else
                {
	                pctPrimary.Image = null;
	                lblSuggestedPrimary.Text = "No Primary";
                   }

                if (combo[1] >= 0)
                {
                    lblSuggestedSecondary.Text = Hydronex.GetSecondaryDistributionDescription((Hydronex.SecondaryDistributionType)(combo[1]));
                    // Images 0 and 1 are primary pictures, and secondary pictures start at 2. For
                    // example, a secondary type of 1 uses image 3.
                    pctSecondary.Image = imgListHydronex.Images[combo[1] + 2];
                    }
                else
                {
	                pctSecondary.Image = null;
	                lblSuggestedSecondary.Text = "No Secondary";
                   }
                }
                // suppress these exceptions...
                catch (Exception ex)
                {
	                // Any failure leaves both panels in the same state as when no panel was
	                // chosen.
	                pctPrimary.Image = null;
	                pctSecondary.Image = null;
	                lblSuggestedPrimary.Text = "No Primary";
	                lblSuggestedSecondary.Text = "No Secondary";

                    TimeStamp = DateTime.UtcNow.ToString("MM/dd/yyyy HH:mm:ss.fff");
    	            // The message is tagged with the time stamp and the control's prefix so it can
    	            // be found in the log file.
    	            Globals.LogMessageToFile(TimeStamp + " RWF:HCC HydronexChooserControl Exception: " + ex.Message);
	                }
			}

		/// <summary>
		/// Reads every control back into the quoter, whichever one changed. The radio buttons are
		/// the exception: their handlers write secondaryInjection themselves before calling here.
		/// </summary>
		public void SetVariables()
		{
			// Skipped while the lists and stored values are loading, so controls that are only
			// partly loaded are not written into the project.
			if(updatingLists) return;

			Globals.CurrentProject.HydronexQuoter.highTempZones = chkHighTempZones.Checked;

			Globals.CurrentProject.HydronexQuoter.includePrimaryPanel = chkIncludePrimary.Checked;
			Globals.CurrentProject.HydronexQuoter.includeSecondaryPanel = chkIncludeSecondary.Checked;

			Globals.CurrentProject.HydronexQuoter.outdoorReset = chkReset.Checked;
			Globals.CurrentProject.HydronexQuoter.autoFill = chkAutoFill.Checked;

			// The current combo text is mapped back by description, so it depends on the text
			// SetValues wrote.
			Globals.CurrentProject.HydronexQuoter.boilerType = Hydronex.GetBoilerType(cmbBoilerType.Text);

			// Typed text that is no number is not taken; SetValues below shows the stored value again.
			int numZones; double zonesFlow;
			if (int.TryParse(cmbNumZones.Text, out numZones))
				Globals.CurrentProject.HydronexQuoter.numHighTempZones = numZones;
			if (double.TryParse(cmbTotalFlow.Text, out zonesFlow))
				Globals.CurrentProject.HydronexQuoter.highTempZonesFlow = zonesFlow;

			Globals.CurrentProject.HydronexQuoter.pumpType = Hydronex.GetPumpType(cmbPumpType.Text);

			Globals.CurrentProject.HydronexQuoter.includeExpansionTank=chkAddExpansionTank.Checked;
            // Parses with the current culture. The Validated handler replaces unparseable text
            // with "0" before it calls here.
            Globals.CurrentProject.HydronexQuoter.boilerVolume = Convert.ToDouble(txtBoilerVolume.Text);

			// SetValues writes back the values just read from the controls. Since nothing changes,
			// no change events fire again and the loop ends. If any mapping here differs from
			// SetValues, the handlers call back in again.
			SetValues(); 
			}

		#region event handlers
		/// <summary>
		/// Each handler below only forwards to SetVariables. Because that method rereads all
		/// controls, no handler needs to know which value changed.
		/// </summary>
		private void cmbPumpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void chkHighTempZones_CheckedChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void chkIncludePrimary_CheckedChanged(object sender, System.EventArgs e)
		{
			SetVariables();	
		}

		private void chkReset_CheckedChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void chkAutoFill_CheckedChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void cmbBoilerType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void cmbMixingPref_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void cmbNumZones_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void cmbTotalFlow_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetVariables();
		}

		private void chkIncludePrimary_CheckedChanged_1(object sender, EventArgs e)
		{

			SetVariables();
		}

		private void chkIncludeSecondary_CheckedChanged(object sender, EventArgs e)
		{

			SetVariables();
		}

		private void chkAddExpansionTank_CheckedChanged(object sender, EventArgs e)
		{
			SetVariables();
		}
        #endregion

        /// <summary>
        /// Left empty, so typing alone stores nothing. The boiler volume is taken only when the box
        /// is validated.
        /// </summary>
        private void txtBoilerVolume_TextChanged(object sender, EventArgs e)
        {

        }
        // The numbers are often not applied without this. Since the mouse is required for hydronex work, this should be OK.
        void txtBoilerVolume_Validated(object sender, EventArgs e)
        {
            try
            {
                // The value is parsed here only as a check. SetVariables parses it again and
                // stores it.
                Convert.ToDouble(txtBoilerVolume.Text);
            }
            catch
            {
                MessageBox.Show("Invalid Entry!");
                // Falls back to 0 so that the parse in SetVariables does not fail.
                txtBoilerVolume.Text = "0";
                }
	        // Runs after a failed parse as well, so a rejected entry is stored as 0.
	        SetVariables();
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void rdoInjection_CheckedChanged(object sender, EventArgs e)
        {
	        // Written here because SetVariables does not read the radio buttons. SetValues then
	        // sets both buttons from this one flag.
	        Globals.CurrentProject.HydronexQuoter.secondaryInjection = rdoInjection.Checked;
	        SetVariables();
        }

        private void rdoMixValves_CheckedChanged(object sender, EventArgs e)
        {
        	// Both radio handlers fire when the choice changes, and both write the same result, so
        	// their order does not matter.
        	Globals.CurrentProject.HydronexQuoter.secondaryInjection = ! rdoMixValves.Checked ;
        	SetVariables();
        }

        private void chkQuoteHydronex_CheckedChanged(object sender, EventArgs e)
        {
	        // Unlike the other handlers, this does not call SetVariables. The flag is stored
	        // directly, and the suggestion is not recomputed for this change.
	        Globals.CurrentProject.HydronexQuoter.includeHydronex = chkQuoteHydronex.Checked;
        }
	}
}
