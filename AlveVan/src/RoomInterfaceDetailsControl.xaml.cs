using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using RadiantWorksObjects;
using static RadiantWorksEquations.ASHRAE;
using System.Windows.Markup;
using RadiantWorksProcessing;
using StringParser;

namespace AlveVan
{
    /// <summary>
    /// Interaction logic for RoomInterfaceDetailsControl.xaml
    /// </summary>
    public partial class RoomInterfaceDetailsControl : UserControl
    {
        /// <summary>
        /// Populates the lists before any DataContext arrives, so the space-below view exists when
        /// the first DataContextChanged filters it.
        /// </summary>
        public RoomInterfaceDetailsControl()
        {
            InitializeComponent();
            PopulateAllLists();
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(RoomInterfaceDetailsControl_DataContextChanged);
        }

        /// <summary>
        /// Subscribes to the new room's zone, filters its choices and makes it the only selected
        /// room. Any failure, such as a null or non-Room DataContext, is swallowed and leaves the
        /// control as it was. The old room's zone is unsubscribed first.
        /// </summary>
        void RoomInterfaceDetailsControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Room oldRoom = e.OldValue as Room;
            if (oldRoom != null && oldRoom.ParentZone != null)
                oldRoom.ParentZone.PropertyChanged -= new PropertyChangedEventHandler(RoomInterfaceDetailsControl_PropertyChanged);
            try
            {
                ((Room)this.DataContext).ParentZone.PropertyChanged += new PropertyChangedEventHandler(RoomInterfaceDetailsControl_PropertyChanged);
                FilterSpaceBelow(((Room)this.DataContext).ParentZone.ConstructionType);
                RadiantWorksProcessing.Globals.CurrentSelectedRooms.Clear();
                RadiantWorksProcessing.Globals.CurrentSelectedRooms.Add((Room)this.DataContext);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Only a ConstructionType change refilters; other zone property changes are ignored.
        /// </summary>
        void RoomInterfaceDetailsControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ConstructionType"))
            {
                FilterSpaceBelow(((Room)this.DataContext).ParentZone.ConstructionType);
            }

        }

        /// <summary>
        /// The SelectedValue binding is cleared before the filter changes and set again after.
        /// Otherwise a selection dropped by the new filter would be written back to the room as
        /// null through the two-way binding.
        /// </summary>
        private void FilterSpaceBelow(ConstructionType conType)
        {
            RemoveSpaceBelowBindings();

            // The filter is applied to the shared default view of the list, so the combo box shows
            // only the space-below choices that are valid for the zone's construction type.
            CollectionViewSource.GetDefaultView(SpaceBelow_ComboBox.ItemsSource).Filter = FilterSpaceBelowPredicate;

            SetSpaceBelowBindings();
        }

        private void RemoveSpaceBelowBindings()
        {
            DependencyProperty depProp = Selector.SelectedValueProperty;
            BindingOperations.ClearBinding(SpaceBelow_ComboBox, depProp);
        }

        private void SetSpaceBelowBindings()
        {
            DependencyProperty depProp = Selector.SelectedValueProperty;

            Binding binding = new Binding("SpaceBelow");
            binding.Mode = BindingMode.TwoWay;
            binding.Converter = new ConvertSpaceBelowDescriptionToSpaceBelow();
            BindingOperations.SetBinding(SpaceBelow_ComboBox, depProp, binding);
            //Check to see if the selected value has been bound.
            //If not, reset the index to zero.
            if (SpaceBelow_ComboBox.SelectedValue == null && SpaceBelow_ComboBox.Items.Count > 0)
            {
                // If the room's value is not among the filtered items, the first valid choice is
                // picked, and the two-way binding writes it back to the room.
                SpaceBelow_ComboBox.SelectedIndex = 0;
            }

        }

        private bool FilterSpaceBelowPredicate(object o)
        {
            // Items are cast to string, so the space-below list must hold strings.
            return Globals.IsSpaceBelowValidForConstruction(Globals.GetSpaceBelowType_WPF((string)o), ((Room)this.DataContext).ParentZone.ConstructionType);
        }

        private void PopulateAllLists()
        {
            this.StandardFloorCoverings_ComboBox.ItemsSource = Globals.SampleFloorCoveringList;
            
            this.SpaceBelow_ComboBox.ItemsSource = Globals.AvailableSpaceBelow_WPF;
        }

        private void EditCustomFloorCovering_Click(object sender, RoutedEventArgs e)
        {
            // The popup edits the floor covering layers of the selected rooms, which this control
            // has set to its room, and refreshes the main window after each change.
            FloorCoveringPopup fc = new FloorCoveringPopup(Globals.CurrentProject, ((Room)this.DataContext).ParentZone, (Room)this.DataContext);
            fc.Text = ((Room)this.DataContext).RoomName + " - Custom Floor Covering";
            fc.ShowDialog();
            fc.Dispose();
        }
        #region Property management

        /// <summary>
        /// A text that fails CheckTextInput but parses as a double is kept as typed. A text that
        /// does neither keeps focus until it is corrected.
        /// </summary>
        private void PreviewLostKeyboardFocus_Number(object sender, KeyboardFocusChangedEventArgs e)
        {
            //validation to ensure only numeric values are assigned
            if (ValidateString.CheckTextInput(((System.Windows.Controls.TextBox)sender).Text))
            {
                ((System.Windows.Controls.TextBox)sender).Text = ValidateString.GetTextInput(((System.Windows.Controls.TextBox)sender).Text).ToString();
            }

            else if (!ValidateString.ValidateStringToDouble(((System.Windows.Controls.TextBox)sender).Text))
            {
                MessageBox.Show("Invalid number!");
                ((System.Windows.Controls.TextBox)sender).SelectAll();
                e.Handled = true;
            }
        }

        private void TextBoxGotFocus_FocusAll(object sender, RoutedEventArgs e)
        {
            //Select the text in the textbox when it gains focus.
            ((System.Windows.Controls.TextBox)sender).SelectAll();
        }

        private void PreviewKeyDown_EnterAdvanceTextBox(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //Advance the text box when the enter key is hit.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Pressing Enter is turned into a Tab key press so focus moves on the way it would
                // with the Tab key.
                System.Windows.Input.KeyEventArgs args = new System.Windows.Input.KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, System.Windows.Input.Key.Tab);
                args.RoutedEvent = Keyboard.KeyDownEvent;
                InputManager.Current.ProcessInput(args);
            }
        }

        #endregion
    }
}
