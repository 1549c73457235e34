// SKELETON: compiles only; the page is written in its own step.
using System;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Network
{
    public class IPv6SetupGUI : UserControl
    {

    }
}
