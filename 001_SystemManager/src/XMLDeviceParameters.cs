/*
 * Abstract DeviceParameters subclass that adds no state of its own. Its Copy override only calls
 * the base Copy, so derived classes inherit the base copying behaviour unchanged.
 */
using System.ComponentModel;

namespace System_Manager
{
	public abstract class XMLDeviceParameters : DeviceParameters
	{
		#region Constructors + Destructor

		[TypeConverter(typeof(SubheadingObjectConverter))]
		public XMLDeviceParameters()
		{

		}
		#endregion
		//-------------------------------------------------------------------------------------------------
		#region Public functions
		public override void Copy(DeviceParameters dp)
		{
			base.Copy(dp);
		}
		#endregion




    }
}
