/*
 * Answers an InformationRequest with a snapshot of the device. Version and design strings, license
 * data and the console flag are attributes. NetworkSettings and DiskInformationList have no XML
 * attribute, so they are written as nested child elements. The parameterless constructor serves
 * deserialization; the long constructor fills every field at once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;
using Cyvavex.CAS.Common.Network;
using static Cyvavex.CAS.Common.Utilities.Definitions;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class InformationResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "TiProSerialNumber")]
        public string TiProSerialNumber;

        [XmlAttribute(AttributeName = "ZenvaLiaVersion")]
        public string ZenvaLiaVersion;

        [XmlAttribute(AttributeName = "ZenvaLiaServiceVersion")]
        public string ZenvaLiaServiceVersion;

        [XmlAttribute(AttributeName = "DesignFile")]
        public string DesignFile;

        [XmlAttribute(AttributeName = "DesignFileVersion")]
        public string DesignFileVersion;

        [XmlAttribute(AttributeName = "DesignCreationDate")]
        public string DesignCreationDate;
        
        public NetworkSettings NetworkSettings;

        [XmlAttribute(AttributeName = "DeviceType")]
        public DeviceType DeviceType;

        [XmlAttribute(AttributeName = "HardwareDeviceType")]
        public HardwareDeviceType HardwareDeviceType;

        [XmlAttribute(AttributeName = "Licensed Product Name")]
        public string LicensedProductName;

        /// <summary>
        /// The field is named ConsoleConnected, but on the wire the attribute is named Console
        /// Running; readers of raw XML must look for that name.
        /// </summary>
        [XmlAttribute(AttributeName = "Console Running")]
        public bool ConsoleConnected;
        public List<DiskInformation> DiskInformationList { get; set; }

        public InformationResponse()
        {

        }

        /// <summary>
        /// The license tuple is unpacked by position: Item1 becomes DeviceType, Item2
        /// LicensedProductName and Item3 HardwareDeviceType. Swapping the tuple order at a call
        /// site would fill the wrong fields without a compile error wherever the types still match.
        /// The disk list is stored as given, not copied.
        /// </summary>
        public InformationResponse(string tiproSerialNumber,
            string zenvaliaVersion,
            string zenvaliaServiceVersion,
            string designFile,
            string designFileVersion,
            string designCreationDate,
            (DeviceType, string, HardwareDeviceType) licenseInfo,
            bool consoleConnected,
            List<DiskInformation> diskInfo,
            NetworkSettings networkSettings)
        {
            TiProSerialNumber = tiproSerialNumber;
            ZenvaLiaVersion = zenvaliaVersion;
            ZenvaLiaServiceVersion = zenvaliaServiceVersion;
            DesignFile = designFile;
            DesignFileVersion = designFileVersion;
            DesignCreationDate = designCreationDate;
            NetworkSettings = networkSettings;
            DeviceType = licenseInfo.Item1;
            HardwareDeviceType = licenseInfo.Item3;
            LicensedProductName = licenseInfo.Item2;
            ConsoleConnected = consoleConnected;
            DiskInformationList = diskInfo;
        }
    }
}
