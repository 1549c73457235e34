/*
 * Permanent setup for table devices. SerialNumber and MacAddress both return the fixed text "N/A",
 * so anything that displays or compares them sees that text for every table device.
 */
using System;

namespace System_Manager
{
	public class TableDevicePermanentSetup : DevicePermanentSetup
	{
		#region Class fields

		/// <summary> The unique serial number of the device. </summary>
		public override String SerialNumber { get { return "N/A"; } }
		/// <summary> The unique TCP/IP source address of the device. </summary>
		public override String MacAddress { get { return "N/A"; } }

		#endregion
		//-------------------------------------------------------------------------------------------------

		#region Constructors + destructor
		public TableDevicePermanentSetup() : base()
		{
            
		}
		#endregion
		//-------------------------------------------------------------------------------------------------


	}
}
