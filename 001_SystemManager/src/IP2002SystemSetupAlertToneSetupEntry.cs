/*
 * Locates each field of one IP2002 alert tone entry in device memory as a byte address. Entry n
 * begins n*ENTRY_SIZE 16-bit words past AlertToneSetupTable. Enable and mode share its first word,
 * high frequency is word 1, low frequency word 2 and level word 3.
 */
using System;

namespace System_Manager{
    public class IP2002SystemSetupAlertToneSetupEntry : DeviceSystemSetupAlertToneSetupEntry {
        public IP2002SystemSetupAlertToneSetupEntry(int number, ConfigHandler inConfig) :
           base(number, inConfig) {
        }

        public override void Copy(DeviceSystemSetupAlertToneSetupEntry inConfig) {
            base.Copy(inConfig);
        }

        protected override UInt16 EnableAddress {
            // The word index times sizeof(UInt16) gives the byte offset. With ENTRY_SIZE 4, entry
            // 2 starts 2*4*2 = 16 bytes in, and the UInt16 cast wraps any larger sum.
            get { return (UInt16)(IP2002MemoryMap.AlertToneSetupTable + sizeof(UInt16) * ENTRY_SIZE * entryNumber); }
        }
        protected override UInt16 ModeAddress {
            get { return (UInt16)(IP2002MemoryMap.AlertToneSetupTable + sizeof(UInt16) * ENTRY_SIZE * entryNumber); }
        }
        protected override UInt16 LowFrequencyAddress {
            get { return (UInt16)(IP2002MemoryMap.AlertToneSetupTable + sizeof(UInt16) * (ENTRY_SIZE * entryNumber + 2)); }
        }
        protected override UInt16 HighFrequencyAddress {
            get { return (UInt16)(IP2002MemoryMap.AlertToneSetupTable + sizeof(UInt16) * (ENTRY_SIZE * entryNumber + 1)); }
        }
        protected override UInt16 LevelAddress {
            get { return (UInt16)(IP2002MemoryMap.AlertToneSetupTable + sizeof(UInt16) * (ENTRY_SIZE * entryNumber + 3)); }
        }
    }
}
