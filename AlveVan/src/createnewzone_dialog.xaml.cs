/*
 * Gathers a new zone's name, application, construction and product in a window whose DataContext
 * is a Zone, and adds a zone with those values to the current project when the user confirms.
 * Choosing an application narrows the construction list. Choosing a construction narrows the
 * product list to items valid for both it and the selected application, so the choices are made
 * top down. The create handler rejects a name the project already has and leaves the window open.
 * The converter classes translate between the enum values the Zone holds and the description
 * strings the combo boxes list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RadiantWorksProcessing;
using RadiantWorksObjects;
using System.Windows.Data;
using static RadiantWorksEquations.ASHRAE;


namespace AlveVan
{
    public partial class CreateNewZone_Dialog : Window
    {
        public CreateNewZone_Dialog()
        {
            this.InitializeComponent();
            this.PopulateAllLists();
            ((Zone)(DataContext)).ZoneName = Globals.GetNextValidZoneName(Globals.CurrentProject);
            // Focusing and selecting the name lets typing replace the suggestion at once.
            GoToStartLocation();
        }


        /// <summary>
        /// The item sources are description strings, which is why the filters cast each item to
        /// string and the converters map descriptions to enum values. The filtered lists get views
        /// of their own, so the filters leave the lists' shared views to the other controls.
        /// </summary>
        private void PopulateAllLists()
        {
            ProductType_ComboBox.ItemsSource = new ListCollectionView(Globals.AvailableProducts);
            ZoneConstruction_ComboBox.ItemsSource = new ListCollectionView(Globals.AvailableConstructions);
            Application_ComboBox.ItemsSource = Globals.AvailableApplications;
        }


        private void GoToStartLocation()
        {
            ZoneName_TextBox.Focus();
            ZoneName_TextBox.SelectAll();
        }


        private void CreateNewZone_Click(object sender, RoutedEventArgs e)
        {
            Zone createZone = (Zone)DataContext;

            // Checked at click time because the name may have been edited since the constructor
            // suggested one; on a clash nothing is added, the name is reselected and the window
            // stays open.
            if (Globals.DuplicateZoneName(Globals.CurrentProject, createZone.ZoneName))
            {
                MessageBox.Show(createZone.ZoneName + " already exists in project.");
                GoToStartLocation();
                return;
            }

            // Only the Zone's property values are handed to AddNewZone, not the Zone object the
            // dialog edited.
            Globals.AddNewZone(createZone.ApplicationType, createZone.ConstructionType,
                createZone.ProductType, createZone.ZoneName, 1);

            this.Close();
        }

        private void CancelCreate_Click(object sender, RoutedEventArgs e)
        {
            // Closing without calling AddNewZone leaves the project unchanged.
            this.Close();
        }

        private void Application_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared rather than changed; the previous
            // filter then stays in place.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // Items are description strings, so the first added one is mapped back to its
            // ApplicationType before filtering.
            FilterConstructions(Globals.GetApplicationType(e.AddedItems[0].ToString()));
        }


        private void FilterConstructions(ApplicationType appType)
        {
            // Filters this dialog's own view of the list; other controls bound to the list keep
            // theirs.
            CollectionViewSource.GetDefaultView(ZoneConstruction_ComboBox.ItemsSource).Filter = delegate(object o)
                {
                    return Globals.IsConstructionValidForApplication(Globals.GetConstructionType((string)o), appType);
                };
        }


        private void ZoneConstruction_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The product filter needs an application as well as a construction, so it is skipped
            // until both are chosen.
            if (e.AddedItems.Count == 0 || Application_ComboBox.SelectedValue == null)
                return;

            // The application is read from the combo box's current selection, not from the Zone.
            FilterProducts(Globals.GetConstructionType(e.AddedItems[0].ToString()), Globals.GetApplicationType(Application_ComboBox.SelectedValue.ToString()));
        }

        private void FilterProducts(ConstructionType conType, ApplicationType appType)
        {
            CollectionViewSource.GetDefaultView(ProductType_ComboBox.ItemsSource).Filter = delegate(object o)
                {
                    // A product stays listed only if it is valid for both the construction and the
                    // application; each call replaces the previous filter instead of adding to it.
                    return Globals.IsProductValidForConstruction(Globals.GetProductType((string)o), conType)
                        && Globals.IsProductValidForApplication(Globals.GetProductType((string)o), appType);
                };
        }
    }

    /// <summary>
    ///  Add converters to convert the underlying enum values to legible text for
    ///  the combo box controls
    /// </summary>
    public class ConvertApplicationDescriptionToApplication : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be an ApplicationType; the result is the description text, which
            // matches the combo box's string items.
            return Globals.GetApplicationDescription((ApplicationType)value);
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A cleared selection gives null, which is passed on as null instead of being looked
            // up.
            if (value == null)
                return null;

            return Globals.GetApplicationType(value.ToString());
        }
    }

    public class ConvertConstructionDescriptionToConstruction : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Globals.GetConstructionDescription((ConstructionType)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            return Globals.GetConstructionType(value.ToString());
        }
    }

    public class ConvertProductDescriptionToProductType : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Globals.GetProductDescription((ProductType)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            
            return Globals.GetProductType(value.ToString());
        }
    }

    /// <summary>
    /// Same pattern for the space-below setting: SpaceBelowType to description and back, with null
    /// passed through.
    /// </summary>
    public class ConvertSpaceBelowDescriptionToSpaceBelow : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Globals.GetSpaceBelowDescription((SpaceBelowType)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;

            return Globals.GetSpaceBelowType_WPF(value.ToString());
        }
    }
}
