/*
 * User control whose handlers check numbers in its text boxes on focus loss, select all text on
 * focus, and move focus onward on Enter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using RadiantWorksProcessing;

namespace AlveVan
{
    public partial class InsulationDetailsControl : UserControl
    {
        public InsulationDetailsControl()
        {
            InitializeComponent();
        }
        private void PreviewLostKeyboardFocus_Number(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Text accepted by CheckTextInput is replaced with the GetTextInput value; text that
            // only parses as a double is left as typed.
            if (StringParser.ValidateString.CheckTextInput(((TextBox)(sender)).Text))
            {
                ((TextBox)(sender)).Text = (StringParser.ValidateString.GetTextInput(((TextBox)(sender)).Text)).ToString();
            }
            else if (StringParser.ValidateString.ValidateStringToDouble(((TextBox)(sender)).Text))
            { }
            else
            {
                MessageBox.Show("Invalid number!");
                ((TextBox)(sender)).SelectAll();
                // Marking the preview focus-loss event handled keeps focus in the box, so the
                // invalid text can be corrected.
                e.Handled = true;
            }
            return;
        }
        private void TextBoxGotFocus_FocusAll(object sender, RoutedEventArgs e)
        {
            ((TextBox)(sender)).SelectAll();
            return;
        }
        private void PreviewKeyDown_EnterAdvanceTextBox(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // A synthetic Tab key-down is fed through the input manager so that focus moves on
                // as if Tab were pressed; the Enter event itself is not marked handled.
                KeyEventArgs k = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Tab);
                k.RoutedEvent = Keyboard.KeyDownEvent;
                InputManager.Current.ProcessInput(k);
            }
        }
    }
}
