/*
 * Abstract root of a device's configuration, grouping the account, permanent, network and per-line
 * sections. Subclasses fill the fields and supply the checksum, console name and firmware version.
 */
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public abstract class DeviceParameters : ExpandableObjectConverter
    {
        protected DeviceAccountSetup _account;
        protected DevicePermanentSetup _permanent;
        protected DeviceNetworkSetup _network;

        protected DeviceLineParameters[] _line;

        public DeviceParameters()
        {
        }

        /// <summary>
        /// Copies only the account and network sections, leaving the permanent settings and line
        /// parameters unchanged. Both objects need those two sections set, or the calls throw a
        /// NullReferenceException.
        /// </summary>
        public virtual void Copy(DeviceParameters dp)
        {
            _account.Copy(dp._account);
            _network.Copy(dp._network);
        }

        public virtual DevicePermanentSetup Permanent
        {
            get { return _permanent; }
            set { this._permanent = value; }
        }
        
        public virtual DeviceNetworkSetup Network
        {
            get { return this._network; }
            set { this._network = value; }
        }

        public virtual DeviceAccountSetup Account
        {
            get { return this._account; }
            set { this._account = value; }
        }

        public DeviceLineParameters[] Line
        {
            get { return _line; }
            set { this._line = value; }
        }
        
        /// <summary>
        /// Read-only, and each subclass decides how to produce it.
        /// </summary>
        public abstract string Checksum
        {
            get;
        }
        
        public abstract string ConsoleName
        {
            get;
            set;
        }

        public abstract string FirmwareVersion
        {
            get;
        }
    }
}
