/*
 * Filters keystrokes for text boxes by passing each typed character, or each character of
 * clipboard text on the paste keystroke, to a caller-supplied validator. Rejected input is blocked
 * by setting Handled on the event. CustomInputTextBox routes every KeyPress through here with its
 * own ValidateKey.
 */
using System;
using System.Windows.Forms;

namespace TSM.GUI
{
    public class KeyUtility
    {
        public delegate bool CharacterValidator(Char key);

        /// <summary>
        /// Utility method to verify that a keystroke is valid - will block invalid keystrokes from being input
        /// </summary>
        /// <param name="e"></param>
        /// <param name="characterValid"></param>
        public static void ValidateKeyPress(KeyPressEventArgs e, CharacterValidator characterValid)
        {
            // The equality test means Control must be the only modifier held, so this branch is
            // skipped if Shift or Alt is also down.
            if (Control.ModifierKeys == Keys.Control && e.KeyChar == 22)
            {
                // If the clipboard has no text, nothing is blocked.
                if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    bool valid = true;
                    String clipboardText = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                    // Empty clipboard text skips the loop and leaves valid true, so the paste
                    // proceeds.
                    for (int i = 0; i < clipboardText.Length; i++)
                    {
                        if (!characterValid(clipboardText[i]))
                        {
                            valid = false;
                            break;
                        }
                    }
                    if (!valid)
                    {
                        MessageBox.Show("Invalid Clipboard Contents.  Unable to paste.", "Invalid string", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Handled = true;
                    }
                }
                // The validator is never asked about this key char itself; the paste is judged
                // only by the clipboard contents.
                return;
            }

            if (!characterValid(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
