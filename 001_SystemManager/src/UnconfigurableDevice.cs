/*
 * Abstract base for devices that carry no configuration data. Every instance starts in the
 * NoConfigurationData state and reports that it is not a next-generation device.
 */
using System;

namespace System_Manager
{
	public abstract class UnconfigurableDevice : Device
	{
		#region Class fields

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Constructor + destructor + initializers
		public UnconfigurableDevice() : base()
		{
			_state = StateOptions.NoConfigurationData;
		}

        public override Boolean IsNextGenerationDevice
        {
            get
            {
                return false;
            }
        }

		#endregion
		//-------------------------------------------------------------------------------------------------

	}
}
