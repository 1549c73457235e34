/*
 * Supplies the IP2002 addresses of the packet delay and QoS fields to the base packet setup, which
 * receives the ConfigHandler.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
	[TypeConverter(typeof(SubheadingObjectConverter))]
	public class IP2002NetworkPacketsSetup : DeviceNetworkPacketsSetup
	{
		public IP2002NetworkPacketsSetup(ConfigHandler inData) : base(inData){}

		#region Accessors
		public override UInt16 PacketDelayBeforePlaybackAddress
		{
			get{return 2768;}
		}

		public override UInt16 QosInfoAddress
		{
			get{return 2795;}
		}
		#endregion
	}
}
