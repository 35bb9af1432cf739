/*
 * Shows and edits the details of a Zone that a panel's DataContext supplies. The control follows
 * that Zone's PropertyChanged events: an application change refilters both the construction and
 * product lists, and a construction change refilters products. Each refilter detaches the combo
 * box's two-way SelectedValue binding, replaces the filter and rebinds through the description
 * converters. Buttons open a materials form for the current Zone, and text boxes select their text
 * on focus and treat Enter as Tab.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RadiantWorksProcessing;
using RadiantWorksObjects;
using static RadiantWorksEquations.ASHRAE;

namespace AlveVan
{
    public partial class DesignControl : UserControl
    {
        public DesignControl()
        {
            this.InitializeComponent();
            this.ZoneDetails_Border.DataContextChanged += new DependencyPropertyChangedEventHandler(ZoneDetails_Border_DataContextChanged);
            PopulateAllLists();
        }

        /// <summary>
        /// Subscribes each new Zone shown in the panel so that changing its application or
        /// construction narrows the lists; the Zone shown before is unsubscribed.
        /// </summary>
        private void ZoneDetails_Border_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method; without it the old Zone would keep refiltering the lists after it is no
            // longer shown.
            if (e.OldValue is Zone) ((Zone)e.OldValue).PropertyChanged -= new PropertyChangedEventHandler(DesignControl_PropertyChanged);
            if (ZoneDetails_Border.DataContext == null) return;

            ((Zone)ZoneDetails_Border.DataContext).PropertyChanged +=new PropertyChangedEventHandler(DesignControl_PropertyChanged);
        }

        private void DesignControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new application can invalidate both the construction and the product choices, so
            // both lists are refiltered; products use the Zone's current construction.
            if (e.PropertyName.Equals("ApplicationType"))
            {
                FilterConstructions(((Zone)ZoneDetails_Border.DataContext).ApplicationType);
                FilterProducts(((Zone)ZoneDetails_Border.DataContext).ConstructionType, ((Zone)ZoneDetails_Border.DataContext).ApplicationType);
            }

            if (e.PropertyName.Equals("ConstructionType"))
            {
                FilterProducts(((Zone)ZoneDetails_Border.DataContext).ConstructionType, ((Zone)ZoneDetails_Border.DataContext).ApplicationType);
            }
        }

        private void GoToStartLocation()
        {
        }

        private void PopulateAllLists()
        {
            // These combo boxes use the shared lists directly, so the filters below set the lists'
            // default views, which any other control showing these lists through its default view
            // also sees.
            ManifoldType_ComboBox.ItemsSource = Globals.AvailableManifolds;
            ProductType_ComboBox.ItemsSource = Globals.AvailableProducts;
            ZoneConstruction_ComboBox.ItemsSource = Globals.AvailableConstructions;
            Application_ComboBox.ItemsSource = Globals.AvailableApplications;
        }

        private void Application_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {          
        }

        private void FilterConstructions(ApplicationType appType)
        {
            // Clearing the binding first keeps the selection changes the filter causes, such as
            // losing an item now hidden, from being written back to the Zone's ConstructionType.
            RemoveConstructionBindings();
            CollectionViewSource.GetDefaultView(ZoneConstruction_ComboBox.ItemsSource).Filter = delegate(object o)
                {
                    return Globals.IsConstructionValidForApplication(Globals.GetConstructionType((string)o), appType);
                };
            // Rebinding reads the Zone's current ConstructionType and selects its description in
            // the filtered list.
            SetConstructionBindings();
        }

        private void RemoveConstructionBindings()
        {
            DependencyProperty SelectedConstruction_Property = ComboBox.SelectedValueProperty;
            BindingOperations.ClearBinding(ZoneConstruction_ComboBox, SelectedConstruction_Property);        
        }

        private void SetConstructionBindings()
        {
            DependencyProperty SelectedConstruction_DependencyProperty = ComboBox.SelectedValueProperty;
            // The path is resolved against the combo box's DataContext; the converter turns the
            // enum into the description string the items are, and back.
            System.Windows.Data.Binding SelectedValue = new Binding("ConstructionType");
            SelectedValue.Mode = BindingMode.TwoWay;
            SelectedValue.Converter = new ConvertConstructionDescriptionToConstruction();
            BindingOperations.SetBinding(ZoneConstruction_ComboBox, SelectedConstruction_DependencyProperty, SelectedValue);        
        }

        private void RemoveProductBindings()
        {
            DependencyProperty SelectedProduct_Property = ComboBox.SelectedValueProperty;
            BindingOperations.ClearBinding(ProductType_ComboBox, SelectedProduct_Property);
        }

        private void SetProductBindings()
        {
            DependencyProperty SelectedProduct_DependencyProperty = ComboBox.SelectedValueProperty;
            // Same as SetConstructionBindings, for the Zone's ProductType.
            System.Windows.Data.Binding SelectedValue = new Binding("ProductType");
            SelectedValue.Mode = BindingMode.TwoWay;
            SelectedValue.Converter = new ConvertProductDescriptionToProductType();
            BindingOperations.SetBinding(ProductType_ComboBox, SelectedProduct_DependencyProperty, SelectedValue);
        }

        private void ZoneConstruction_SeletionChanged(object sender, SelectionChangedEventArgs e)
        {
         }

        private void FilterProducts(ConstructionType conType, ApplicationType appType)
        {
            // Detached for the same reason as in FilterConstructions; products must be valid for
            // both the construction and the application.
            RemoveProductBindings();
            CollectionViewSource.GetDefaultView(ProductType_ComboBox.ItemsSource).Filter = delegate(object o)
                {
                    return Globals.IsProductValidForConstruction(Globals.GetProductType((string)o), conType)
                        && Globals.IsProductValidForApplication(Globals.GetProductType((string)o), appType);
                };
            SetProductBindings();
        }

        private void Product_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ZoneOptions_Click(object sender, RoutedEventArgs e)
        { 
            // With no Zone shown there is nothing to edit.
            if (ZoneDetails_Border.DataContext == null)
            {
                return;
            }

            ZoneMatrialsForm zoneMaterials = new ZoneMatrialsForm((RadiantWorksObjects.Zone)this.ZoneDetails_Border.DataContext);
            // ShowDialog blocks until the form closes; the form receives the shown Zone object
            // itself.
            zoneMaterials.ShowDialog();
        }

        private void PercentGlycol_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the same materials form as ZoneOptions_Click, with the same null check.
        /// </summary>
        private void ThermostatZoneOptions_Click(object sender, RoutedEventArgs e)
        {
            if (ZoneDetails_Border.DataContext == null)
            {
                return;
            }

            ZoneMatrialsForm zoneMaterials = new ZoneMatrialsForm((RadiantWorksObjects.Zone)this.ZoneDetails_Border.DataContext);
            zoneMaterials.ShowDialog();
        }
 
        private void TextBoxGotFocus_FocusAll(object sender, RoutedEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Selecting all on focus lets typing replace the whole value.
            tb.SelectAll();
        }

        private void PreviewKeyDown_EnterAdvanceTextBox(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter is turned into a synthetic Tab key-down from the primary keyboard, so
                // focus moves on as it would for Tab.
                KeyEventArgs keyevent = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Tab);
                keyevent.RoutedEvent = Keyboard.KeyDownEvent;


                // Processing it through the input manager routes it like real input; the Return
                // event itself is not marked handled.
                InputManager.Current.ProcessInput(keyevent);
            }
        }
    }
}
