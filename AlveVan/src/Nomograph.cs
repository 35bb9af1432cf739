/*
 * Shows a heating nomograph for one room by pushing named string values into an embedded Flash
 * movie through SetVariable. The constructor loads the movie, and SetMovieLabels writes the shared
 * captions and then either the English or the metric set of plotted values, chosen by the current
 * project's unit system. Each tube-spacing line is a slope: heat intensity at the mean fluid
 * temperature divided by that temperature's rise above the indoor design temperature, worked out
 * on a cloned room whose spacing is changed instead of the target room's. The metric path runs its
 * calculations in English units by switching the shared current project to English and back around
 * each step, so that project must end up metric again. Resize and Paint both rerun SetSizes to
 * keep the panel, movie and Close button laid out.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RadiantWorksProcessing;
using RadiantWorksEquations;
using StringParser;



namespace AlveVan
{
	/// <summary>
	/// Form that hosts the nomograph movie for a single room, with a File menu to print or close it
	/// and a Close button.
	/// </summary>
	public class Nomograph : System.Windows.Forms.Form
	{
		/// <summary>
		/// Docked inside panel1; every value the nomograph plots reaches it as a string through
		/// SetVariable, never as a number.
		/// </summary>
		private AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// Set once by the constructor and read by every label method; only clones of it get a
		/// changed tube spacing.
		/// </summary>
		private RadiantWorksObjects.Room targetRoom;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The room must be stored before LoadMovie runs, because SetMovieLabels reads it at once;
		/// a null room fails there with a NullReferenceException.
		/// </summary>
		public Nomograph(RadiantWorksObjects.Room r)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the icon that InitializeComponent loaded from resources with the
			// program-wide icon.
			this.Icon = RadiantWorksProcessing.Globals.ProgramIcon;

			this.targetRoom = r;
			// Loading, labelling and sizing the movie all happen here, before the form is shown.
			this.LoadMovie();
			
			this.Resize +=
				new EventHandler(Nomograph_Resize);
			this.Paint +=
				new PaintEventHandler(Nomograph_Paint);
		}

		/// <summary>
		/// Releases the designer's component container only when disposing is true, then lets the
		/// base form release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nomograph));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2,
            this.menuItem4,
            this.menuItem3});
			this.menuItem1.Text = "File";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "Print Nomograph";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "Close Nomograph";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.axShockwaveFlash1);
			this.panel1.Location = new System.Drawing.Point(8, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(520, 379);
			this.panel1.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(352, 387);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(168, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "Close";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// axShockwaveFlash1
			// 
			this.axShockwaveFlash1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axShockwaveFlash1.Enabled = true;
			this.axShockwaveFlash1.Location = new System.Drawing.Point(0, 0);
			this.axShockwaveFlash1.Name = "axShockwaveFlash1";
			this.axShockwaveFlash1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axShockwaveFlash1.OcxState")));
			this.axShockwaveFlash1.Size = new System.Drawing.Size(516, 375);
			this.axShockwaveFlash1.TabIndex = 0;
			// 
			// Nomograph
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(536, 391);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "Nomograph";
			this.Text = "Nomograph";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axShockwaveFlash1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the movie into layer 0, fills in its variables, sizes it and starts playback, in
		/// that order.
		/// </summary>
		private void LoadMovie()
		{
            // Path is built by joining strings with a backslash, so ProgramPath is expected to
            // have no trailing separator.
            string nomographPath = Globals.ProgramPath + @"\Graphics\Nomograph.swf";
            axShockwaveFlash1.LoadMovie(0, nomographPath);
			this.SetMovieLabels();
			// Width is 95% of the panel's client width, truncated: a 516-pixel client area gives
			// 490. The height fills the panel.
			this.axShockwaveFlash1.Size = new Size((int) (0.95 * this.panel1.ClientSize.Width), this.panel1.ClientSize.Height);
			this.axShockwaveFlash1.Play();
		}

		private void SetMovieLabels ()
		{
            // Temperature captions all take their unit suffix from the IndoorDesignTemp label type
            // and intensity captions from InputMode, so each axis shows the project's current
            // units.
            this.axShockwaveFlash1.SetVariable("NomographNameLabel", "Brightfield Nomograph " + UnicodeCharacters.CopyrightSign +" for " + this.targetRoom.RoomName);
            this.axShockwaveFlash1.SetVariable("ApplicationLabel", "Construction: " + Globals.GetConstructionDescription(this.targetRoom.ParentZone.ConstructionType));
            this.axShockwaveFlash1.SetVariable("ProductLabel", "Product: " + Globals.GetProductDescription(this.targetRoom.ParentZone.ProductType));
            this.axShockwaveFlash1.SetVariable("IndoorDesignTempLabel", "Indoor Design Temp: " + this.targetRoom.IndoorDesignTemp + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));
            this.axShockwaveFlash1.SetVariable("OutdoorDesignTempLabel", "Outdoor Design Temp: " + Globals.CurrentProject.ProjectInfo.DesignTemp + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));
            this.axShockwaveFlash1.SetVariable("FluidTempLabel", "Mean Fluid Temperature,  " + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));
            this.axShockwaveFlash1.SetVariable("FluxLabel", "Heating Intensity,  " + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.InputMode));
            this.axShockwaveFlash1.SetVariable("SurfaceTempLabel", "Floor Surface Temperature,  " + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));
            this.axShockwaveFlash1.SetVariable("BackEdgeLossLabel", "Back and Perimeter Heat Loss Intensity,  " + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.InputMode));
			// Any unit system other than English takes the metric path.
			if (Globals.CurrentProject.ProjectUnits == ASHRAE.Units.English)
			{
				this.SetMovieLabels_English();
			}
			else
			{
				this.SetMovieLabels_Metric();
			}
		}

		/// <summary>
		/// Fills the plotted values in English units: slopes in BTU/hr·ft² per °F, fluid ticks
		/// every 10 °F and flux ticks every 10 BTU/hr·ft².
		/// </summary>
		private void SetMovieLabels_English ()
		{
			// Spacing is varied on this clone so the target room's own tube spacing is never
			// changed.
			RadiantWorksObjects.Room tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			double tempSlope = 0;

			// Grid step of 10 on both axes, matching the 10-degree fluid ticks and 10-unit flux
			// ticks below.
			this.axShockwaveFlash1.SetVariable("userSpacingX", "10");
			this.axShockwaveFlash1.SetVariable("userSpacingY", "10");

			this.axShockwaveFlash1.SetVariable("line0Slope", "0");
			this.axShockwaveFlash1.SetVariable("SpacingLabel0", "");
			this.axShockwaveFlash1.SetVariable("line1Slope", "0");
			this.axShockwaveFlash1.SetVariable("SpacingLabel1", "");
			this.axShockwaveFlash1.SetVariable("line2Slope", "0");
			this.axShockwaveFlash1.SetVariable("SpacingLabel2", "");

            // Joist-type constructions plot spacings of a quarter, a half and all of the joist
            // spacing, each added only while the spacing stays at 8 or below.
            if ( (targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.Joist) ||
                 (targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.LamJoist) ||
				 (targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.CMD) )
			{
				tempRoom.TubeSpacing = System.Math.Round(targetRoom.ParentZone.JoistSpacing / 4, 2);
				if (tempRoom.TubeSpacing <= 8)
				{
					// Slope is intensity over rise: supply 120, DeltaT 20 gives a mean of 110, and
					// with indoor 68 the rise is 42; an intensity of 30 then gives a slope of
					// about 0.714.
					tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
						(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
					this.axShockwaveFlash1.SetVariable("line0Slope", tempSlope.ToString());
					this.axShockwaveFlash1.SetVariable("SpacingLabel0", tempRoom.TubeSpacing.ToString() + "\"");

					tempRoom.TubeSpacing = System.Math.Round(targetRoom.ParentZone.JoistSpacing / 2, 2);
					if (tempRoom.TubeSpacing <= 8 )
					{
						tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
							(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
						this.axShockwaveFlash1.SetVariable("line1Slope", tempSlope.ToString());
						this.axShockwaveFlash1.SetVariable("SpacingLabel1", tempRoom.TubeSpacing.ToString() + "\"");

						tempRoom.TubeSpacing = targetRoom.ParentZone.JoistSpacing;
						if (tempRoom.TubeSpacing <= 8 )
						{
							tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
								(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
							this.axShockwaveFlash1.SetVariable("line2Slope", tempSlope.ToString());
							this.axShockwaveFlash1.SetVariable("SpacingLabel2", tempRoom.TubeSpacing.ToString() + "\"");
						}
					}
				}
			}
			else
			{
				// Other constructions always get three fixed spacings of 6, 9 and 12 inches.
				tempRoom.TubeSpacing = 6;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line0Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel0", "6\"");

				tempRoom.TubeSpacing = 9;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line1Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel1", "9\"");

				tempRoom.TubeSpacing = 12;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line2Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel2", "12\"");
			}

			if (Globals.CurrentProject.ProjectInfo.JobType == RadiantWorksObjects.ProjectInformation.JobTypes.Commercial)
			{
				tempRoom.TubeSpacing = 15;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line3Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel3", "15\"");

				tempRoom.TubeSpacing = 18;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line4Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel4", "18\"");

				tempRoom.TubeSpacing = 24;
				tempSlope = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2) / 
					(tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp);
				this.axShockwaveFlash1.SetVariable("line5Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel5", "24\"");
			}

			// Design point: X is the mean fluid temperature's rise above the room, Y is the
			// intensity the room itself gives at that mean temperature.
			this.axShockwaveFlash1.SetVariable("designPointX", (targetRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp).ToString());
			this.axShockwaveFlash1.SetVariable("designPointY", Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(targetRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2).ToString());

			// Required output is the room's total load spread over its heated area.
			double tempIntensity = targetRoom.TotalLoad / targetRoom.HeatedArea;

			this.axShockwaveFlash1.SetVariable("requiredLinePosition", tempIntensity.ToString());
			this.axShockwaveFlash1.SetVariable("DesignTempLabel", "Required Output");
	
			// Comfort line sits at the intensity that brings the floor to its maximum surface
			// temperature.
			double comfortIntensity =  Globals.CalculateIntensity_GivenPanelTemp(targetRoom, targetRoom.MaxFloorSurfaceTemp);
			this.axShockwaveFlash1.SetVariable("comfortLinePosition", comfortIntensity.ToString());
			this.axShockwaveFlash1.SetVariable("ComfortTempLabel", "Comfort Temp: " + targetRoom.MaxFloorSurfaceTemp + Globals.GetLabel(Globals.CurrentProject.ProjectUnits, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));

			// 21 fluid temperature ticks, 10 to 210 degrees above indoor; with indoor 68 they run
			// from 78 to 278.
			for (int i = 0 ; i <= 20 ; i++)
			{
				this.axShockwaveFlash1.SetVariable("fluidTemp" + i, Convert.ToString(targetRoom.IndoorDesignTemp + (i+1)*10));
			}

			// For each fluid tick, the intensity at that temperature gives a floor surface
			// temperature, which gives the back and perimeter loss, rounded to 0.1.
			for (int i = 0 ; i <= 20 ; i++)
			{
				double tempFluidTemp = targetRoom.IndoorDesignTemp + (i+1)*10;
				double tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(targetRoom, tempFluidTemp);
				double tempSurfaceTemp = Globals.CalculateSurfaceTemp_GivenPanelBTU(targetRoom, tempBTU);
				double tempBackLoss = System.Math.Round(Globals.CalculateBackLoss_GivenPanelTemp(targetRoom, tempSurfaceTemp),1);
				this.axShockwaveFlash1.SetVariable("backEdgeLossLabel" + i, tempBackLoss.ToString());
			}

			// 11 flux ticks from 10 to 110, each labelled with the floor surface temperature it
			// produces, rounded to a whole degree.
			for (int i = 0 ; i <= 10 ; i++)
			{
				double tempSurfaceTemp = System.Math.Round(Globals.CalculateSurfaceTemp_GivenPanelBTU(targetRoom, (i+1)*10),0);
				this.axShockwaveFlash1.SetVariable("floorTemp" + i, tempSurfaceTemp.ToString());
				this.axShockwaveFlash1.SetVariable("flux" + i, Convert.ToString((i+1)*10));
			}
		}

		/// <summary>
		/// Fills the same variables in metric units. Every heat calculation is done in English
		/// units and the result converted, so slopes end up in W/m² per °C.
		/// </summary>
		private void SetMovieLabels_Metric ()
		{
			RadiantWorksObjects.Room tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			double tempSlope = 0;
			double dFluidTemp = 0;

			// Grid steps of 5 and 20 match the 5 °C fluid ticks and 20 W/m² flux ticks set below.
			this.axShockwaveFlash1.SetVariable("userSpacingX", "5");
            this.axShockwaveFlash1.SetVariable("userSpacingY", "20");

            // Unlike the English path, the joist branch here always sets all three lines, with no
            // upper limit on spacing.
            if ((targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.Joist) ||
                (targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.LamJoist) ||
				(targetRoom.ParentZone.ConstructionType == ASHRAE.ConstructionType.CMD) )
			{
				//*** Static lines in BTU/Hr/Sq Ft and degree F
				Globals.CurrentProject.ConvertToEnglish();
				// Cloned after the project is switched to English, so the copy is taken from the
				// room in that state.
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
				tempRoom.TubeSpacing = System.Math.Round(targetRoom.ParentZone.JoistSpacing / 4, 2);
				double tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				// Converts the BTU intensity to W/m² and the °F rise to a °C rise before dividing,
				// which makes the slope W/m² per °C.
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line0Slope", tempSlope.ToString());
				// Spacing is held in inches during the calculation, so the label converts it back
				// to centimetres.
				this.axShockwaveFlash1.SetVariable("SpacingLabel0", Conversions.Inch_to_Centimeter(tempRoom.TubeSpacing).ToString() + "cm" );

				tempRoom.TubeSpacing = System.Math.Round(targetRoom.ParentZone.JoistSpacing / 2, 2);
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line1Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel1", Conversions.Inch_to_Centimeter(tempRoom.TubeSpacing).ToString() + "cm" );

				tempRoom.TubeSpacing = targetRoom.ParentZone.JoistSpacing;
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line2Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel2", Conversions.Inch_to_Centimeter(tempRoom.TubeSpacing).ToString() + "cm" );				

				// The project goes back to metric and the clone is refreshed before the next step.
				Globals.CurrentProject.ConvertToMetric();
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			}

			else
			{
				Globals.CurrentProject.ConvertToEnglish();
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();

				// Metric spacings of 15, 25 and 35 cm are turned into inches, because the
				// calculation runs in English units.
				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(15);
				double tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line0Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel0", "15cm");

				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(25);
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line1Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel1", "25cm");

				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(35);
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line2Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel2", "35cm");

				Globals.CurrentProject.ConvertToMetric();
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			}

			if (Globals.CurrentProject.ProjectInfo.JobType == RadiantWorksObjects.ProjectInformation.JobTypes.Commercial)
			{
				Globals.CurrentProject.ConvertToEnglish();
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();

				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(45);
				double tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line3Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel3", "45cm");

				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(55);
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line4Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel4", "55cm");

				tempRoom.TubeSpacing = Conversions.Centimeter_to_Inch(65);
				tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(tempRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);
				dFluidTemp = tempRoom.ParentZone.SupplyFluidTemp - tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
				tempSlope = Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBTU) /
					(Conversions.DeltaF_to_DeltaC(dFluidTemp));
				this.axShockwaveFlash1.SetVariable("line5Slope", tempSlope.ToString());
				this.axShockwaveFlash1.SetVariable("SpacingLabel5", "65cm");

				Globals.CurrentProject.ConvertToMetric();
				tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			}

			//*** Set the Design Point
			Globals.CurrentProject.ConvertToEnglish();
			// Design point is computed in English units, like the slopes, and converted to °C and
			// W/m² below.
			tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			double dDesignX = targetRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2 - targetRoom.IndoorDesignTemp;
			double dDesignY = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(targetRoom, tempRoom.ParentZone.SupplyFluidTemp-tempRoom.ParentZone.DeltaT/2);

			// A temperature difference, so it uses the delta conversion with no 32-degree offset.
			this.axShockwaveFlash1.SetVariable("designPointX", Conversions.DeltaF_to_DeltaC(dDesignX).ToString());
			this.axShockwaveFlash1.SetVariable("designPointY", Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(dDesignY).ToString());

			// The project is metric again from here, so the required output below is read in
			// metric values.
			Globals.CurrentProject.ConvertToMetric();
			tempRoom = (RadiantWorksObjects.Room) targetRoom.Clone();

			//*** Required Line set in Watts & degree C
			double tempIntensity = targetRoom.TotalLoad / targetRoom.HeatedArea;
			// Required output is not converted; it is passed in the room's metric values.
			this.axShockwaveFlash1.SetVariable("requiredLinePosition", tempIntensity.ToString());
			this.axShockwaveFlash1.SetVariable("DesignTempLabel", "Required Output");

			//*** Comfort Line set in Watts & F
			RadiantWorksObjects.Room englishRoom = (RadiantWorksObjects.Room) targetRoom.Clone();
			// Only this clone is converted to English. Every comfort, back-loss and
			// floor-temperature call below uses englishRoom for that reason.
			englishRoom.ConvertToEnglish();
			// ProjectUnits is set to English and stays so until the last lines of this method; of
			// the project values only the project information (the outdoor design temperature the
			// back loss reads) is converted with it. The calls below run under that setting.
			Globals.CurrentProject.ProjectUnits = ASHRAE.Units.English;
			Globals.CurrentProject.ProjectInfo.ConvertToEnglish();
			this.axShockwaveFlash1.SetVariable("userSpacingX", "5");
			this.axShockwaveFlash1.SetVariable("userSpacingY", "20");
			double comfortIntensity =  Globals.CalculateIntensity_GivenPanelTemp(englishRoom, englishRoom.MaxFloorSurfaceTemp);
			this.axShockwaveFlash1.SetVariable("comfortLinePosition", Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(comfortIntensity).ToString());
			// Unit text is asked for as Metric explicitly, because ProjectUnits is English at this
			// point.
			this.axShockwaveFlash1.SetVariable("ComfortTempLabel", "Comfort Temp: " + targetRoom.MaxFloorSurfaceTemp + Globals.GetLabel(ASHRAE.Units.Metric, ASHRAE.TargetMeasureLabelTypes.IndoorDesignTemp));

			//*** Set the Mean Fluid Temp Blocks in C
			for (int i = 0 ; i <= 20 ; i++)
			{
				// 21 ticks every 5 °C above indoor; with indoor 20 they run from 25 to 125.
				this.axShockwaveFlash1.SetVariable("fluidTemp" + i, Convert.ToString((targetRoom.IndoorDesignTemp + (i+1)*5)));
			}

			//*** Set the BackEdge Heat Loss Labels in BTU/Hr/Sq Ft
			for (int i = 0 ; i <= 20 ; i++)
			{
				// Tick temperatures are in C and englishRoom is in English units, so each one is
				// converted to F first. The loss is rounded to 0.1 in BTU and then to a whole
				// number in W/m².
				double tempFluidTemp = Conversions.C_to_F(targetRoom.IndoorDesignTemp + (i+1)*5);
				double tempBTU = Globals.CalculateProvidedHeatIntensity_GivenWaterTemp(englishRoom, tempFluidTemp);
				double tempSurfaceTemp = Globals.CalculateSurfaceTemp_GivenPanelBTU(englishRoom, tempBTU);
				double tempBackLoss = System.Math.Round(Globals.CalculateBackLoss_GivenPanelTemp(englishRoom, tempSurfaceTemp),1);
				this.axShockwaveFlash1.SetVariable("backEdgeLossLabel" + i, System.Math.Round(Conversions.BTU_per_Hour_SqFt_to_Watts_per_SqMeter(tempBackLoss),0).ToString());
			}

			//*** Set the Floor Temp Labels in C
			for (int i = 0 ; i <= 10 ; i++)
			{
				// Flux ticks step by 20 W/m², converted to BTU/hr·ft² for the English room; the
				// surface temperature is rounded to 0.1 °F, then converted to °C and rounded
				// again.
				double tempSurfaceTemp = System.Math.Round(Globals.CalculateSurfaceTemp_GivenPanelBTU(englishRoom, (i+1)*Conversions.Watts_per_SqMeter_to_BTU_per_Hour_SqFt(20)),1);
				tempSurfaceTemp = System.Math.Round(Conversions.F_to_C(tempSurfaceTemp),1);
				this.axShockwaveFlash1.SetVariable("floorTemp" + i, tempSurfaceTemp.ToString());
				this.axShockwaveFlash1.SetVariable("flux" + i, Convert.ToString((i+1)*20));
			}

			// Restores project info before setting units back to Metric, undoing the two changes
			// made before the comfort line in reverse order.
			Globals.CurrentProject.ProjectInfo.ConvertToMetric();
			Globals.CurrentProject.ProjectUnits = ASHRAE.Units.Metric;
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Printing is only requested by setting a movie variable; nothing in this form prints.
			this.axShockwaveFlash1.SetVariable("PrintNomograph", "true");
		}

		/// <summary>
		/// Closes the form, the same as the Close button.
		/// </summary>
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Each resize reapplies the layout through SetSizes.
		/// </summary>
		private void Nomograph_Resize (object sender, System.EventArgs e)
		{
			this.SetSizes();
		}

		/// <summary>
		/// Layout is also reapplied on every repaint, so sizes stay right even when no resize event
		/// fires.
		/// </summary>
		private void Nomograph_Paint (object sender, System.Windows.Forms.PaintEventArgs e)
		{
			this.SetSizes();
		}

		/// <summary>
		/// Example with a 536×391 client area: the panel becomes 520 wide (536 − 2·8) and 368 high
		/// (391 − 0 − 23), and the button goes to x = 536 − 184 = 352, where 1.1·168 = 184.8 is
		/// truncated. The movie is the panel's client area less 20 pixels each way.
		/// </summary>
		private void SetSizes ()
		{
			this.panel1.Size = new Size(this.ClientSize.Width-2*this.panel1.Location.X, this.ClientSize.Height - 2*panel1.Location.Y - this.button1.Height);
			this.axShockwaveFlash1.Size = new Size(this.panel1.ClientSize.Width - 20, this.panel1.ClientSize.Height-20);
			this.button1.Location = new Point(this.ClientRectangle.Width - (int) (1.1*this.button1.Width), this.ClientSize.Height - this.button1.Height);
		}
	}
}
