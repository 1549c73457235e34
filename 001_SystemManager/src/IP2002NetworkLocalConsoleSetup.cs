/*
 * Gives the base local console setup the size and start address of the IP2002 list; the data
 * itself comes through the ConfigHandler passed to the base.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
	[TypeConverter(typeof(SubheadingObjectConverter))]
	public class IP2002NetworkLocalConsoleSetup : DeviceNetworkLocalConsoleSetup
	{
		public IP2002NetworkLocalConsoleSetup(ConfigHandler inData) : base(inData){}

		protected override UInt16 NumberOfLocalEntries
		{
			// The local console list at 2708 holds 15 entries.
			get{return 15;}
		}

		protected override UInt16 LocalConsoleListStartAddress
		{
			get{return 2708;}
		}
	}
}
