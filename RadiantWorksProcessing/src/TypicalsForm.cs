namespace RadiantWorksProcessing
{
    using RadiantWorksEquations;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The typical values of one kind, a name and a value a line, in the current project's units,
    /// shown by ContextWindow as a modal dialog. A double-click, Enter or OK picks the selected
    /// value.
    /// </summary>
    public class TypicalsForm : Form
    {
        public enum TypicalsType
        {
            EMITTANCE,
            FLOORCOVERING_RVALUE,
            FLOORCOVERING_THICKNESS,
            FLOORCOVERING_CONDUCTIVITY,
            SKYLIGHT_INFIL,
            SKYLIGHT_FRAME_INFIL,
            BoilerInfiltration,
            AccessDoorInfiltration,
            FireplaceInfiltration,
            ClothesDryerInfiltration,
            ExhaustFanInfiltration,
            PipeInfiltration,
            RecessedLightInfiltration
        }

        private ListView lstTypicals;
        private Button btnOK;
        private Button btnCancel;
        private List<double> values = new List<double>();

        public TypicalsForm(TypicalsType typicalsType)
        {
            InitializeComponent();

            string units = "";
            switch (typicalsType)
            {
                case TypicalsType.EMITTANCE: Text = "Typical Emittance"; break;
                case TypicalsType.FLOORCOVERING_RVALUE: Text = "Typical R-Values"; units = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 15); break;
                case TypicalsType.FLOORCOVERING_THICKNESS: Text = "Typical Thickness"; units = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 1); break;
                case TypicalsType.FLOORCOVERING_CONDUCTIVITY: Text = "Typical Conductivity"; units = Globals.GetLabel(Globals.CurrentProject.ProjectUnits, 11); break;
                default: Text = "Typical Infiltration"; break;
            }

            foreach (KeyValuePair<string, double> typical in GetTypicals(typicalsType))
            {
                values.Add(typical.Value);
                lstTypicals.Items.Add(new ListViewItem(new string[] { typical.Key, Globals.RoundToString(typical.Value, 4) + " " + units }));
            }
            if (lstTypicals.Items.Count > 0)
                lstTypicals.Items[0].Selected = true;
        }

        private void InitializeComponent()
        {
            this.lstTypicals = new ListView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            // lstTypicals
            //
            this.lstTypicals.Columns.Add("Typical", 190);
            this.lstTypicals.Columns.Add("Value", 110);
            this.lstTypicals.FullRowSelect = true;
            this.lstTypicals.HideSelection = false;
            this.lstTypicals.MultiSelect = false;
            this.lstTypicals.View = View.Details;
            this.lstTypicals.Location = new Point(8, 8);
            this.lstTypicals.Size = new Size(304, 168);
            this.lstTypicals.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstTypicals.ItemActivate += new System.EventHandler(this.lstTypicals_ItemActivate);
            //
            // btnOK
            //
            this.btnOK.Text = "OK";
            this.btnOK.Location = new Point(156, 184);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            //
            // btnCancel
            //
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Location = new Point(237, 184);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            //
            // TypicalsForm
            //
            this.ClientSize = new Size(320, 215);
            this.Controls.Add(this.lstTypicals);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The picked value, or -1 when none is selected.
        /// </summary>
        public double SelectedValue
        {
            get
            {
                if (lstTypicals.SelectedIndices.Count <= 0)
                    return -1;
                return values[lstTypicals.SelectedIndices[0]];
            }
        }

        /// <summary>
        /// The values the program names for each kind, in the current project's units: the
        /// sample floor coverings' R-values and emittances, the layer FloorCoveringPopup adds
        /// (R 2.0, 0.5 in thick), the skylight leakage of the program defaults, and the rates the
        /// heat-loss dialog starts its leakage sources with (English values, converted for a
        /// metric project as HeatLossEntity converts its Infiltration).
        /// </summary>
        private static List<KeyValuePair<string, double>> GetTypicals(TypicalsType typicalsType)
        {
            List<KeyValuePair<string, double>> typicals = new List<KeyValuePair<string, double>>();
            bool metric = Globals.CurrentProject.ProjectUnits != ASHRAE.Units.English;
            double layerRValue = metric ? Conversions.RValue_English_to_SI(2.0) : 2.0;
            double layerThickness = metric ? Conversions.Inch_to_Centimeter(0.5) : 0.5;

            switch (typicalsType)
            {
                case TypicalsType.EMITTANCE:
                case TypicalsType.FLOORCOVERING_RVALUE:
                    if (typicalsType == TypicalsType.FLOORCOVERING_RVALUE)
                        typicals.Add(new KeyValuePair<string, double>("Custom Layer", layerRValue));
                    for (int i = 0; i <= Globals.SampleFloorCoverings.GetUpperBound(0); i++)
                    {
                        string name = Globals.SampleFloorCoverings[i, 0];
                        typicals.Add(new KeyValuePair<string, double>(name, typicalsType == TypicalsType.EMITTANCE ? Globals.GetFloorEmittance(name) : Globals.GetFloorCoveringRValue(name)));
                    }
                    break;
                case TypicalsType.FLOORCOVERING_THICKNESS:
                    typicals.Add(new KeyValuePair<string, double>("Custom Layer", layerThickness));
                    break;
                case TypicalsType.FLOORCOVERING_CONDUCTIVITY:
                    typicals.Add(new KeyValuePair<string, double>("Custom Layer", ASHRAE.CalculateConductivity(layerRValue, metric ? Conversions.Centimeter_to_Meter(layerThickness) : Conversions.Inch_to_Feet(layerThickness))));
                    break;
                case TypicalsType.SKYLIGHT_INFIL:
                    typicals.Add(new KeyValuePair<string, double>("Program Default", Globals.ProjectDefaults.DefaultWindowsDoors.SkylightInfiltration));
                    break;
                case TypicalsType.SKYLIGHT_FRAME_INFIL:
                    typicals.Add(new KeyValuePair<string, double>("Program Default", Globals.ProjectDefaults.DefaultWindowsDoors.SkylightFrameInfiltration));
                    break;
                default:
                    string[] names = { "Boiler / Heater / Air Con.", "Access Door", "Fireplace", "Clothes Dryer", "Exhaust Fan", "Pipe / Duct Penetration", "Recessed Light Fixture" };
                    double[] rates = { 3.9, 2.8, 14.0, 3.4, 3.4, 3.4, 3.1 };
                    int source = typicalsType - TypicalsType.BoilerInfiltration;
                    typicals.Add(new KeyValuePair<string, double>(names[source], metric ? Conversions.CubicFeet_to_CubicMeter(rates[source]) : rates[source]));
                    break;
            }
            return typicals;
        }

        private void lstTypicals_ItemActivate(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The window of typical values (Globals.AdditionalInformationWindow, or one of its own as the
    /// heat-loss dialog makes): it shows the TypicalsForm of a kind over its owner until a value is
    /// picked or the list is closed.
    /// </summary>
    public class ContextWindow : Form
    {
        /// <summary>
        /// Set while the list shows, so the popups beneath it do not close themselves.
        /// </summary>
        public bool LOCKED;

        /// <summary>
        /// The picked value, or -1 when the list was closed without a pick.
        /// </summary>
        public double ShowContextWindow(Form owner, TypicalsForm.TypicalsType typicalsType)
        {
            LOCKED = true;
            try
            {
                using (TypicalsForm typicalsForm = new TypicalsForm(typicalsType))
                {
                    if (typicalsForm.ShowDialog(owner) != DialogResult.OK)
                        return -1;
                    return typicalsForm.SelectedValue;
                }
            }
            finally
            {
                LOCKED = false;
            }
        }
    }
}
