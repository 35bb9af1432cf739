/*
 * A user control for text entry: focusing a text box selects its whole contents, and pressing
 * Enter moves focus onward as if Tab had been pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace AlveVan
{
    public partial class ConstructionDetailsControl : UserControl
    {
        public ConstructionDetailsControl()
        {
            InitializeComponent();
        }

        private void TextBoxGotFocus_FocusAll(object sender, RoutedEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void PreviewKeyDown_EnterAdvanceTextBox(object sender,KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                // Builds a synthetic Tab key-down on the primary keyboard and its active source,
                // with a zero timestamp.
                KeyEventArgs tabargs = 
                    new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource,0,Key.Tab);
                tabargs.RoutedEvent = Keyboard.KeyDownEvent;
                // Feeding it through the input manager lets the normal Tab navigation move focus
                // to the next control.
                InputManager.Current.ProcessInput(tabargs);
            }
        }
    }
}
