namespace RadiantWorksProcessing
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The program's error popup (Globals.ErrorMessage). It shows a message until the user
    /// closes it; LOCKED tells the popups beneath it not to close themselves meanwhile.
    /// </summary>
    public class ErrorMessageForm : Form
    {
        public bool LOCKED;
        private Label lblMessage;
        private Button btnOK;

        public ErrorMessageForm()
        {
            lblMessage = new Label();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(320, 80);
            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(257, 100);
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Text = "Error";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(344, 135);
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
        }

        public void ShowErrorMessage(string message)
        {
            lblMessage.Text = message;
            LOCKED = true;
            try
            {
                ShowDialog();
            }
            finally
            {
                LOCKED = false;
            }
        }
    }
}
