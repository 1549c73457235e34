// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager
{
    public class SafeInputTextBox : TextBox
    {
        public bool AllowEmpty { get; set; }
    }
}
