/*
 * Parameter set for table devices. The constructor fills the inherited _account and _permanent
 * fields with the table-specific setups and creates a frequency table with no rows. Checksum and
 * FirmwareVersion are the fixed text "<N/A>". ConsoleName is always "Table", and its setter
 * ignores assignments. Create must be called on FrequencyTable before it is bound to the grid or
 * exported.
 */
using System;
using System.Windows.Forms;

namespace System_Manager
{
	public class TableParameters : DeviceParameters
	{
		#region Variables
        //-------------------------------------------------------------------------------------------------

		private TableDeviceFrequencySetup _frequencyTable;

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Constructor + functions

		public TableParameters()
		{
			_account = new TableDeviceAccountSetup();
            // The entry array stays null until Create is called on this object.
            _frequencyTable = new TableDeviceFrequencySetup();
            _permanent = new TableDevicePermanentSetup();

		}

        public TableDeviceFrequencySetup FrequencyTable
        {
            get { return _frequencyTable; }
            // Replacing the table does not rebind a GUI page already bound to the old one.
            set { _frequencyTable = value; }
        }

        #endregion
        //-------------------------------------------------------------------------------------------------

        #region Overridden functions

        /// <summary> A Cyclic Redundancy Check value that ensures all the device setup parameters are valid. </summary>
        public override String Checksum { get { return "<N/A>"; } }

        /// <summary> The device's hostname. </summary>
        public override String ConsoleName
        {
            get { return "Table"; }
            // Assignments are discarded, so the name always reads "Table".
            set { }
        }

        /// <summary> The current firmware version of the device. </summary>
        public override String FirmwareVersion { get { return "<N/A>"; } }
        #endregion
        //-------------------------------------------------------------------------------------------------
    }
}
