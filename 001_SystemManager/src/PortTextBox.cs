using TSM.GUI;

namespace System_Manager
{
    /// <summary>
    /// A number box for a UDP or TCP port. Value reads the text as a uint: text that is not a
    /// number reads as 0, and values above 65535 are left for the caller to refuse.
    /// </summary>
    public class PortTextBox : NumberBox
    {
        public PortTextBox() { }

        public new uint Value
        {
            get { return UIntValue; }
            set { UIntValue = value; }
        }
    }
}
