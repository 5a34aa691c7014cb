/*
 * Shows a modal dialog with a caption, a label and a text box prefilled with the given text. It
 * returns the edited text when Ok is clicked or Enter is pressed, and otherwise returns the
 * starting text unchanged.
 */
using System.Windows.Forms;

namespace BraroVan.Easy.helper
{
    class InputBox
    {
        public static string ShowDialog(string text, string textcaption, string caption)
        {
            // Kept so that Cancel, or any result other than OK, hands back the caller's starting
            // text.
            string returnvalue = text;

            Form prompt = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowIcon = false,
                ShowInTaskbar = false,
                Width = 455,
                Height = 150,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };

            Label textLabel = new Label() { Left = 25, Top = 30, Text = textcaption, Width = 300 };
            TextBox textBox = new TextBox() { Left = 25, Top = 50, Width = 400, Text = text };
            Button confirmation = new Button() { Text = "Ok", Left = 215, Width = 100, Top = 85 };
            Button Cancel = new Button() { Text = "Cancel", Left = 325, Width = 100, Top = 85 };

            confirmation.Click += (sender, e) => { prompt.DialogResult = DialogResult.OK; prompt.Close(); };
            Cancel.Click += (sender, e) => { prompt.DialogResult = DialogResult.Cancel; prompt.Close(); };
            
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(Cancel);
            prompt.Controls.Add(textLabel);
            // Makes Enter act as Ok; no CancelButton is set, so Escape does not close the dialog.
            prompt.AcceptButton = confirmation;

            // Blocks until a button handler sets DialogResult and closes the form.
            DialogResult dialogResult = prompt.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                return textBox.Text;
            }
            else
            {
                return returnvalue;
            }
        }
    }
}
