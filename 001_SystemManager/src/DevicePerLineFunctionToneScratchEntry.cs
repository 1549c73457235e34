/*
 * Holds a detached copy of an entry's enable flag, taken from a value or a live entry; changed is
 * set on any assignment, even of an equal value.
 */
namespace System_Manager
{
	public class DevicePerLineFunctionToneScratchEntry
	{
		private bool enable;
		protected bool changed;

		public DevicePerLineFunctionToneScratchEntry(bool inEnable)
		{
			this.enable = inEnable;
		}

		public DevicePerLineFunctionToneScratchEntry(DevicePerLineFunctionToneEntry inEntry)
		{
			this.enable = inEntry.Enable;
		}

		public bool Enable
		{
			get { return this.enable; }
			set
			{
				this.changed = true;
				this.enable = value;
			}
		}
    }
}
