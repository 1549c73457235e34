/*
 * Parses a firmware ID read from a device into its DSP type, device type and version number, and
 * uses them to decide which firmware update features the device supports. The constructor does all
 * the parsing once, and the properties only read the stored fields. UseGetFlashStatus builds on
 * UseImprovedFirmwareUpdate for most device types.
 */
using System;
using System.Globalization;
using System.Text;

namespace System_Manager
{
    public class FirmwareNetworkVersionControl
    {
        private FirmwareNetworkVersionControl.DSPVersion dspVersion;
        private FirmwareNetworkVersionControl.ValidDeviceType deviceType;
        private double firmwareVersion;
        /// <summary>
        /// Number of bytes the constructor takes from the start of the ID contents to form the
        /// firmware ID string.
        /// </summary>
        public const int FileInfoReadLength = 30;
        private bool deviceRestarting;
        private string firmwareID;

        public FirmwareNetworkVersionControl(byte[] idFileContents)
        {
            this.firmwareID = GeneralUtility.GetString(idFileContents, 0, FileInfoReadLength);
            // A device reporting exactly this text is restarting, and nothing else is parsed.
            // deviceType then stays 0, which matches no named device type, so both update-feature
            // properties return false.
            if (this.firmwareID == "System Resetting")
            {
                this.deviceRestarting = true;
            }
            else
            {
                // The ID is dash-separated: part 0 names the DSP version, part 1 the device type,
                // and part 3, when present, encodes the firmware version.
                string[] strArray = this.firmwareID.Split(new char[1] { '-' });
                if (strArray.Length >= 3)
                {
                    // Enum.Parse throws if a part is neither a member name nor a number, so a
                    // malformed ID makes the constructor throw.
                    this.dspVersion = (FirmwareNetworkVersionControl.DSPVersion)Enum.Parse(typeof(FirmwareNetworkVersionControl.DSPVersion), strArray[0]);
                    this.deviceType = (FirmwareNetworkVersionControl.ValidDeviceType)Enum.Parse(typeof(FirmwareNetworkVersionControl.ValidDeviceType), strArray[1]);
                }
                if (strArray.Length >= 4)
                {
                    // Drops the first two characters and puts a decimal point after the next one.
                    // For example, a part "ab4009" becomes "4009", then "4.009". Invariant culture
                    // keeps '.' as the decimal separator on any locale.
                    this.firmwareVersion = double.Parse(strArray[3].Substring(2).Insert(1, "."), CultureInfo.InvariantCulture);
                }
                else
                {
                    // IDs with fewer than four parts get version 1.0, which is below every
                    // threshold checked in the properties.
                    this.firmwareVersion = 1.0;
                }
            }
        }

        public FirmwareNetworkVersionControl.ValidDeviceType DeviceType
        {
            get
            {
                return this.deviceType;
            }
        }

        public bool DeviceRestarting
        {
            get
            {
                return this.deviceRestarting;
            }
        }

        public FirmwareNetworkVersionControl.DSPVersion DspVersion
        {
            get
            {
                return this.dspVersion;
            }
        }

        public bool UseGetFlashStatus
        {
            get
            {
                // Five device types defer to UseImprovedFirmwareUpdate, so FTPDL ends up false.
                // IP223 has its own higher threshold: at 4.009 it uses the improved update but not
                // GetFlashStatus, and at 4.01 it uses both.
                switch (this.deviceType)
                {
                    case FirmwareNetworkVersionControl.ValidDeviceType.C6200:
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP1616:
                    case FirmwareNetworkVersionControl.ValidDeviceType.NEO:
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP2002:
                    case FirmwareNetworkVersionControl.ValidDeviceType.FTPDL:
                        return this.UseImprovedFirmwareUpdate;
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP223:
                        return this.firmwareVersion >= 4.01;
                    default:
                        return false;
                }
            }
        }

        public bool UseImprovedFirmwareUpdate
        {
            get
            {
                // Each threshold is compared with the parsed version as a double. For example,
                // C6200 at 1.066 qualifies, but at 1.065 it does not.
                switch (this.deviceType)
                {
                    case FirmwareNetworkVersionControl.ValidDeviceType.C6200:
                        return this.firmwareVersion >= 1.066;
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP223:
                        return this.firmwareVersion >= 4.009;
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP1616:
                        return this.firmwareVersion >= 4.002;
                    case FirmwareNetworkVersionControl.ValidDeviceType.NEO:
                        return this.firmwareVersion >= 4.002;
                    case FirmwareNetworkVersionControl.ValidDeviceType.IP2002:
                        return this.firmwareVersion >= 4.008;
                    case FirmwareNetworkVersionControl.ValidDeviceType.FTPDL:
                        return false;
                    default:
                        return false;
                }
            }
        }

        private string FirmwareID
        {
            get
            {
                return this.firmwareID;
            }
        }

        public enum DSPVersion
        {
            NETARM,
            NETARM6,
        }

        public enum ValidDeviceType
        {
            /// <summary>
            /// The explicit values leave 0 unnamed, so an instance whose device type was never
            /// parsed holds 0 and falls to the default cases.
            /// </summary>
            C6200 = 1,
            IP223 = 2,
            IP1616 = 3,
            NEO = 4,
            IP2002 = 5,
            FTPDL = 9,
        }

        private enum FlashSize
        {
            V100,
            V200,
        }
    }
}
