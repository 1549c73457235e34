/*
 * Builds the parameter object for one IP1616 line. It records the line number and creates
 * multicast and per-line setup objects, each bound to the same line and configuration data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
namespace System_Manager
{
    /// <summary>
    /// Object for IP1616 Line Parameters.
    /// </summary>
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616LineParameters : DeviceLineParameters
    {
        public IP1616LineParameters(ushort lineNumber, ConfigHandler inData)
            : base()
        {
            _lineNumber = lineNumber;
            // Both child objects get the same lineNumber and inData, so they read and write one
            // line's data.
            this.Multicast = new IP1616MulticastLineParameters(lineNumber, inData);
            this.PerLineSetup = new IP1616PerLineSetup(lineNumber, inData);
        }
        public void Copy(IP2002LineParameters cp)
        {
            // Copying is left entirely to the base class, which receives the IP2002 parameters as
            // they are.
            base.Copy(cp);
        }
    }
}
