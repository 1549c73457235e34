using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using TSM.GUI;

namespace System_Manager
{
    /// <summary>
    /// A text box for a name that goes into a device's settings document (XML) and may become part
    /// of a file name: it refuses, as typed or pasted with Ctrl+V, the characters that either cannot
    /// carry safely. With AllowEmpty false, leaving the box empty puts back the text it had before.
    /// </summary>
    public class SafeInputTextBox : CustomInputTextBox
    {
        /// <summary>
        /// Characters that Windows file names cannot hold; '&lt;' and '&gt;' are also XML markup.
        /// </summary>
        private const string FileNameCharacters = "<>:\"/\\|?*";

        /// <summary>
        /// The text to put back when the box is left empty: the text it had when it got the focus,
        /// or the last non-empty text given to it while it did not have the focus.
        /// </summary>
        private string _textBefore = "";

        public SafeInputTextBox()
        {
            AllowEmpty = true;
        }

        /// <summary>
        /// False: leaving the box empty puts back the text it had before.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowEmpty { get; set; }

        /// <summary>
        /// Backspace and the Ctrl edit keys (select all, copy, cut, undo) are allowed; other control
        /// characters, characters that XML 1.0 cannot hold and the file-name characters are refused.
        /// </summary>
        protected override bool ValidateKey(char key)
        {
            if (key == 8)
                return true;
            if (ModifierKeys == Keys.Control && (key == 1 || key == 3 || key == 24 || key == 26))
                return true;
            if (Char.IsControl(key) || FileNameCharacters.IndexOf(key) >= 0)
                return false;
            // Surrogates arrive one half at a time, and a pair is a valid XML character.
            return Char.IsSurrogate(key) || XmlConvert.IsXmlChar(key);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            _textBefore = Text;
            base.OnGotFocus(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!Focused && Text != "")
                _textBefore = Text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Puts the text back before the LostFocus handlers run, since pages write their data there.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (!AllowEmpty && Text == "")
                Text = _textBefore;
            base.OnLostFocus(e);
        }
    }
}
