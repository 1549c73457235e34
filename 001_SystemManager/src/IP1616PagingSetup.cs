/*
 * Maps the ten paging setup slots of the configuration to entry objects, choosing each class by
 * the type word at the start of its slot. Slots are 50 bytes apart, starting at 57076 (0xdef4).
 * The indexer and ChangeEntryType both turn a type into the matching class: the indexer reads the
 * type from the configuration, while ChangeEntryType writes it first.
 */
using System;
using System.ComponentModel;

namespace System_Manager
{
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PagingSetup : DevicePagingSetup
    {
        public IP1616PagingSetup(ConfigHandler inConfig) : base(inConfig)
        {
            // Ten slots. At index 10 or above the type is still read, but storing a recognised
            // type into this array throws IndexOutOfRangeException.
            entry = new IP1616PagingSetupEntry[10];
        }

        public override UInt16 PageTypeBaseAddress { get { return 57076; } }

        public override DevicePagingSetupEntry this[UInt16 index]
        {
            get
            {
                // Every read builds a fresh entry and replaces the stored one, so objects returned
                // earlier are no longer held in the array. Example: index 3 reads its type at
                // 57076 + 150 = 57226.
                switch ((DevicePagingSetupEntry.Type)GeneralUtility.GetUShort(config.RawData, (UInt16)(PageTypeBaseAddress + 50 * index))) {
                    case DevicePagingSetupEntry.Type.None:
                        entry[index] = new IP1616PagingSetupNoneEntry(index, config);
                        break;
                    case DevicePagingSetupEntry.Type._2Tone100:
                        entry[index] = new IP1616PagingSetup2Tone100Entry(index, config);
                        break;
                    case DevicePagingSetupEntry.Type._2Tone1000:
                        entry[index] = new IP1616PagingSetup2Tone1000Entry(index, config);
                        break;
                    case DevicePagingSetupEntry.Type.DTMF:
                        entry[index] = new IP1616PagingSetupDTMFEntry(index, config);
                        break;
                    case DevicePagingSetupEntry.Type.Manual:
                        entry[index] = new IP1616PagingSetupManualEntry(index, config);
                        break;
                    // An unrecognised type writes a warning to the console and returns null,
                    // leaving the slot's earlier object in place.
                    default:
                        Console.WriteLine("WARNING: Unknown Paging Setup Entry type!");
                        return null;
                }
                return entry[index];
            }
        }

        public override void ChangeEntryType(UInt16 index, DevicePagingSetupEntry.Type newType)
        {
            // The slot's type word is set before its replacement is built, also for a slot not
            // yet read or of an unrecognised type.
            GeneralUtility.SetUShort(config.RawData, (UInt16)(PageTypeBaseAddress + 50 * index), (ushort)newType);
            // If newType matches none of the cases, temp stays null and the slot is set to null,
            // even though the new type word has already been written.
            DevicePagingSetupEntry temp = null;
            switch (newType)
            {
                case DevicePagingSetupEntry.Type.None:
                    temp = new IP1616PagingSetupNoneEntry(index, config);
                    break;
                case DevicePagingSetupEntry.Type._2Tone100:
                    temp = new IP1616PagingSetup2Tone100Entry(index, config);
                    break;
                case DevicePagingSetupEntry.Type._2Tone1000:
                    temp = new IP1616PagingSetup2Tone1000Entry(index, config);
                    break;
                case DevicePagingSetupEntry.Type.DTMF:
                    temp = new IP1616PagingSetupDTMFEntry(index, config);
                    break;
                case DevicePagingSetupEntry.Type.Manual:
                    temp = new IP1616PagingSetupManualEntry(index, config);
                    break;
            }
            entry[index] = temp;
        }
    }
}
