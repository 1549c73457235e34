/*
 * Exposes one paging group's settings as views over a shared raw configuration buffer. The page
 * type is read and written directly as a 16-bit value, while the name goes through a separate
 * name-setup object that a subclass must assign before Name or NameSetup is used.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
	public abstract class DevicePagingSetupEntry
	{
		public enum Type
		{
			[Description("None")]
			None = 0,
			[Description("2 Tone 100")]
			_2Tone100 = 1,
			[Description("2 Tone 1000")]
			_2Tone1000 = 2,
			[Description("DTMF")]
			DTMF = 3,
			[Description("Manual")]
			Manual = 4
		}

		protected int groupNumber;
		protected ConfigHandler rawConfig;
		protected const ushort entryLength = 50;

		protected DevicePagingSetupPageNameSetup name;

		public DevicePagingSetupEntry(int number, ConfigHandler inConfig)
		{
			this.groupNumber = number;
			this.rawConfig = inConfig;
		}

		public IDevicePagingSetupPageNameSetup NameSetup
		{
			get { return this.name; }
		}

		public string Name
		{
			get { return name.Name; }
			set { name.Name = value; }
		}

		public Type PageType
		{
			// Each group sits 50 units past the previous one from the subclass base address: base
			// 0x100 and group 2 give 0x100 + 2*50 = 0x164.
			get { return (Type)GeneralUtility.GetUShort(this.rawConfig.RawData, this.PageTypeBaseAddress + this.groupNumber * entryLength); }
			set { GeneralUtility.SetUShort(this.rawConfig.RawData, this.PageTypeBaseAddress + this.groupNumber * entryLength, (ushort)value); }
		}
		
		public abstract void Copy(DevicePagingSetupEntry inConfig);

		protected void CopyHelper(DevicePagingSetupEntry inConfig)
		{
			PageType = inConfig.PageType;

			name.Copy(inConfig.name);
		}

		public abstract ushort PageTypeBaseAddress { get; }
	}
}
