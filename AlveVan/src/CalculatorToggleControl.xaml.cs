/*
 * A user control whose Checked state flips each time the mouse button is released over its layout
 * root. The state lives in a dependency property, so it can be bound or styled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

namespace AlveVan
{
    public partial class CalculatorToggleControl : UserControl, INotifyPropertyChanged
    {
        public CalculatorToggleControl()
        {
            InitializeComponent();
        }

        private void LayoutRoot_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Going through the setter writes the dependency property, so bindings on Checked pick
            // up each toggle.
            Checked = !Checked;
        }

        [Category("Common Properties")]
        [Bindable(true)]
        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so Checked starts as false.
        /// </summary>
        public static readonly DependencyProperty CheckedProperty = DependencyProperty.Register(
            "Checked", typeof(bool), typeof(CalculatorToggleControl));

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
