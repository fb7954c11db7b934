/*
 * Builds a Windows Forms dialog in place of MessageBox so the buttons can carry any text. Show
 * places the icon, label and buttons by fixed pixel sizes and lets the form autosize around them.
 * Each button's Click handler stores its text in a local and closes the form. Once the modal loop
 * ends and the form is disposed, that text is returned, or the last button's text when closing
 * counts as cancel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Message box whose buttons carry the caller's own texts; returns the text of the button
    /// pressed, or null when the dialog was closed without one.
    /// </summary>
    public static class MessageDialog
    {
        private const int PADDING = 12;
        private const int BUTTON_WIDTH = 90;

        /// <param name="lastButtonCancels">Escape and the close box press the last button.</param>
        /// <param name="buttons">Button texts, left to right; OK when none.</param>
        public static string Show(string text, string caption, MessageBoxIcon icon, bool lastButtonCancels = false, string[] buttons = null)
        {
            // A null or empty list becomes a single OK button, so AcceptButton below always has a
            // button to take.
            if (buttons == null || buttons.Length == 0)
            {
                buttons = new[] { "OK" };
            }

            // Captured by the Click handlers, it stays null when the form is closed any other way.
            string result = null;
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.AutoSize = true;
                // GrowAndShrink fits the form to the placed controls, and the Padding set later
                // adds the right and bottom margins.
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                // Icon kinds with no system icon, such as None, give null, and the text then
                // starts at the left margin.
                var iconImage = GetIcon(icon);
                var left = PADDING;
                if (iconImage != null)
                {
                    form.Controls.Add(new PictureBox { Image = iconImage.ToBitmap(), Location = new Point(PADDING, PADDING), Size = iconImage.Size });
                    // For an icon 32 pixels wide, the text starts at 12 + 32 + 12 = 56.
                    left += iconImage.Width + PADDING;
                }

                // A maximum width of 420 with height 0 makes long text wrap at 420 pixels and grow
                // downward without limit.
                var label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Location = new Point(left, PADDING) };
                form.Controls.Add(label);

                // The buttons go below whichever is taller, text or icon, with 24 pixels of space
                // in total. A 50-pixel label beside a 32-pixel icon gives a top of 24 + 50 = 74.
                var top = PADDING * 2 + Math.Max(label.PreferredHeight, iconImage?.Height ?? 0);
                var x = PADDING;
                foreach (var buttonText in buttons)
                {
                    var button = new Button { Text = buttonText, Location = new Point(x, top), Width = BUTTON_WIDTH };
                    button.Click += (sender, args) =>
                    {
                        result = ((Button)sender).Text;
                        form.Close();
                    };
                    form.Controls.Add(button);
                    // Buttons sit 6 pixels apart, so the second one starts at 12 + 90 + 6 = 108.
                    x += BUTTON_WIDTH + PADDING / 2;
                }

                // The only Button controls on the form are the ones just added, so this list keeps
                // the caller's order.
                var buttonControls = form.Controls.OfType<Button>().ToList();
                // Enter presses the first button.
                form.AcceptButton = buttonControls.First();
                if (lastButtonCancels)
                {
                    // Escape presses the last button only when lastButtonCancels is set.
                    form.CancelButton = buttonControls.Last();
                }

                form.Padding = new Padding(0, 0, PADDING, PADDING);
                // The call blocks until a button handler or the close box ends the dialog. The
                // active form is passed as owner for CenterParent to centre on.
                form.ShowDialog(Form.ActiveForm);
            }

            // The close box leaves result null, and with lastButtonCancels that counts as the last
            // button. For example, {"Save","Discard","Cancel"} closed by the box returns "Cancel".
            if (result == null && lastButtonCancels)
            {
                result = buttons.Last();
            }

            // The result is null only when lastButtonCancels is false and no button was clicked.
            return result;
        }

        /// <summary>
        /// In MessageBoxIcon, Information and Warning share values with Asterisk and Exclamation,
        /// and Hand and Stop share a value with Error, so those kinds are mapped too.
        /// </summary>
        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Asterisk;
                default:
                    return null;
            }
        }
    }
}
