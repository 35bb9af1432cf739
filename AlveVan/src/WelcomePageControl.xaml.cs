/*
 * A welcome-page user control whose code does nothing beyond loading its XAML markup when
 * constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Markup;
namespace AlveVan
{
    /// <summary>
    /// Interaction logic for WelcomePageControl.xaml
    /// </summary>
    public partial class WelcomePageControl : UserControl
    {
        public WelcomePageControl()
        {
            // Builds the element tree from the markup; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
