// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.DesignArchive
{
    public class DesignArchiveGUI : UserControl
    {
        public DesignParameters AssociatedData { set { } }
        public string LastWrittenDesignArchive { set { } }
        public event EventHandler EditDesignButtonPressed;
        public void RefreshAll() { }
    }
}
