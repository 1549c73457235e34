using System;
using System.Windows.Forms;

namespace TSM.GUI
{
    /// <summary>
    /// base class for when you need only certain letters/characters for a textbox to allow in input
    /// </summary>
    public abstract class CustomInputTextBox : TextBox
    {
        /// <summary>
        /// Overriden by inheriting classes to validate specific inputs
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected abstract bool ValidateKey(Char key);

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomInputTextBox()
        {
            // ValidateKey also receives control characters such as backspace, so a subclass that
            // rejects them blocks editing. The paste keystroke is handled before ValidateKey is
            // called.
            this.KeyPress += new KeyPressEventHandler(KeyPressed);
        }

        /// <summary>
        /// Event handler for dealing with keystrokes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void KeyPressed(object sender, KeyPressEventArgs e)
        {
            KeyUtility.ValidateKeyPress(e, ValidateKey);
        }
    }
}
