/*
 * Window that computes a Reynolds number and a head loss from six numeric properties and writes
 * the rounded results into two text boxes. Each property setter raises PropertyChanged.
 * UpdateCalcs is shaped as a TextChanged handler but reads the properties rather than any text,
 * and the constructor runs it once so results for the defaults appear when the window opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;

namespace AlveVan
{
    public partial class FluidPressureDropCalculator : Window, INotifyPropertyChanged
    {

        public FluidPressureDropCalculator()
        {
            InitializeComponent();

            // Null sender and args are harmless because UpdateCalcs never reads them; this call
            // fills the result boxes from the field defaults.
            UpdateCalcs(null, null);
        }

        private void UpdateCalcs(object sender, TextChangedEventArgs e)
        {
            // Returns early until both result boxes are assigned, so an event raised before the
            // named elements exist does nothing.
            if (txtReynoldsNumber == null) { return; }
            if (txtHeadLoss == null) { return; }

            // Every input must be positive and Roughness may not exceed 0.001; the default
            // 0.000003 passes, while 0 or 0.002 shows N/A in both boxes.
            if ((GPM <= 0) || (Density <= 0) || (Viscosity <= 0) || (Length <= 0) || (ID <= 0) || (Roughness <= 0) || (Roughness > 0.001))
            {
                txtReynoldsNumber.Text = "N/A";
                txtHeadLoss.Text = "N/A";
                return;
            }

            //Reynolds number
            try
            {
                // Rounded to a whole number; each result has its own try, so a failure in one
                // calculation leaves the other result shown.
                txtReynoldsNumber.Text = (Math.Round(RadiantWorksEquations.ASHRAE.ReynoldsNumber_E(Density, GPM, Viscosity, ID), 0)).ToString();
            }
            catch { txtReynoldsNumber.Text = "N/A"; }

            //Head Loss

            try
            {
                // ID is divided by 12 before the call, so the default 0.5 is passed as about
                // 0.0417; the result keeps three decimals.
                txtHeadLoss.Text = (Math.Round(RadiantWorksEquations.ASHRAE.TubingHeadLoss_E(GPM, Density, Viscosity, Length, ID / 12, Roughness), 3)).ToString();
            }
            catch { txtHeadLoss.Text = "N/A"; }
        }

        #region ValueStuff

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when there is a subscriber; the setters call it on every assignment, even
        /// when the value has not changed.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private double gpm = 5;
        public double GPM
        {
            get
            {
                return gpm;
            }
            set
            {
                gpm = value;
                NotifyPropertyChanged("GPM");
            }
        }

        private double density = RadiantWorksProcessing.Globals.defaultFluidDensity;
        public double Density
        {
            get
            {
                return density;
            }
            set
            {
                density = value;
                NotifyPropertyChanged("Density");
            }
        }

        private double viscosity = 2.4;
        public double Viscosity
        {
            get
            {
                return viscosity;
            }
            set
            {
                viscosity = value;
                NotifyPropertyChanged("Viscosity");
            }
        }

        private double length = 1;
        public double Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
                NotifyPropertyChanged("Length");
            }
        }

        private double id = 0.5;
        public double ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                NotifyPropertyChanged("ID");
            }
        }

        private double roughness = 0.000003;
        public double Roughness
        {
            get
            {
                return roughness;
            }
            set
            {
                roughness = value;
                NotifyPropertyChanged("Roughness");
            }
        }

        
        #endregion
    }
}
