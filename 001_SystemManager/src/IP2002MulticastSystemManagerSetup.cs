/*
 * Two setup classes give fixed values and address numbers to base classes that work with a
 * ConfigHandler. The system manager setup reports a constant name, multicast address and port
 * pair. Its setters discard any value, so only Enabled and TimeToLive can change. The paging
 * directory entry works out each field's address from its entry number.
 */
using System;
using System.Net;
using System.ComponentModel;

namespace System_Manager
{
	public class IP2002MulticastSystemManagerSetup : IP2002MulticastGenericEntry
	{
		public IP2002MulticastSystemManagerSetup(ConfigHandler inData) : base(ConfigurationFactory.DeviceTypes.IP2002ReceiverMulticast,inData){}

		/// <summary>
		/// Copies only Enabled and TimeToLive, because every other public property here returns a
		/// constant.
		/// </summary>
		public void Copy(IP2002MulticastSystemManagerSetup msmp)
		{
			Enabled=msmp.Enabled;
			TimeToLive=msmp.TimeToLive;
		}

		#region Accessors
		public string Name
		{
			get{return "System Manager";}
			set{}
		}

		[TypeConverter(typeof(IPAddressObjectConverter))]
		public IPAddress MulticastAddress
		{
			get{return IPAddress.Parse("233.15.18.22");}
			set{}
		}

		public UInt16 RxPort
		{
			get{return 7635;}
			set{}
		}

		public UInt16 TxPort
		{
			get{return 7636;}
			set{}
		}

		protected override UInt16 EnableAddress
		{
			get{return 34382;}
		}

		protected override UInt16 EnableMask
		{
			get{return 1;}
		}

		protected override UInt16 TimeToLiveAddress
		{
			get{return 34388;}
		}

		protected override UInt16 NameAddress
		{
			get{return 2836;}
		}

		protected override UInt16 MulticastAddressAddress
		{
			get{return 2788;}
		}

		protected override UInt16 RxPortAddress
		{
			get{return 2792;}
		}
		#endregion
	}

	public class IP2002PagingDirectoryEntry : DevicePagingDirectoryEntry
	{
		public IP2002PagingDirectoryEntry(int number,ConfigHandler inData, DevicePagingSetup  setup) : base(number,inData,setup){}

		/// <summary>
		/// Entries are spaced 76 apart, so entry 2 starts at 57576+76*2=57728. The other fields sit
		/// at fixed offsets from that start.
		/// </summary>
		public override UInt16 PersonNameAddress
		{
			get{return (UInt16)(57576+76*entryNumber);}
		}

		public override UInt16 PageFormatAddress
		{
			get{return (UInt16)(57604+76*entryNumber);}
		}

		public override UInt16 LineAddress
		{
			get{return (UInt16)(57648+76*entryNumber);}
		}

		public override UInt16 FrequencyAddress
		{
			get{return (UInt16)(57650+76*entryNumber);}
		}

		public override UInt16 TalkTimeAddress
		{
			get{return (UInt16)(57602+76*entryNumber);}
		}

		public override UInt16 PageStringAddress
		{
			get{return (UInt16)(57606+76*entryNumber);}
		}
	}

}
