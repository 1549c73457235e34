using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Network;
using System_Manager;
using System_Manager.ZenvaLia.Service;
using System_Manager.ZenvaLia.Service.Serialization;

namespace DeviceStandIn
{
    /// <summary>
    /// A played device's configuration, through System Manager's own configuration classes of
    /// each family (the parameters classes; the device classes build tab pages and need a
    /// display).
    /// </summary>
    internal static class Configurations
    {
        /// <summary>
        /// Firmware version written into a fresh configuration
        /// </summary>
        private const ushort BinaryFirmwareVersion = 0x0100;
        private const string XmlFirmwareVersion = "2.00";

        /// <summary>
        /// The console software and service versions written into a fresh console settings
        /// document (2.0 or later: System Manager's DeviceVersion then takes TLS for the record).
        /// </summary>
        private const string ConsoleVersion = "5.4.0.12";
        private const string ConsoleServiceVersion = "5.4.0.3";

        /// <summary>
        /// The hardware levels of a fresh Onyx6432, Onyx248 or SP2: 0 dB in the Hardware page's
        /// tables (HardwareSetupGUI: handset speaker 3, microphones 19).
        /// </summary>
        private const int HandsetSpeakerLevel = 3;
        private const int MicrophoneLevel = 19;

        /// <summary>
        /// Where a fresh console keeps its designs and its console program (the Launch page).
        /// </summary>
        private const string DesignFolder = @"C:\ProgramData\Cyvavex Communications\C-Soft\Designs\";
        private const string ExecutablePath = @"C:\Program Files\Cyvavex Communications\C-Soft\ZenvaLia.exe";

        /// <summary>
        /// A C-Soft console: the console service, or a console hardware type that it runs on.
        /// Its configuration is the console's settings document (ZenvaLiaSerializedSettings).
        /// </summary>
        public static bool IsConsole(Device.Type type)
        {
            switch (type)
            {
                case Device.Type.ZenvaLiaService:
                case Device.Type.Onyx:
                case Device.Type.Onyx6432:
                case Device.Type.Onyx248:
                case Device.Type.SP2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The family's view of a configuration; null for a type whose configuration no device
        /// holds. Throws when the bytes are not a configuration of the type.
        /// </summary>
        public static DeviceParameters Read(Device.Type type, byte[] configuration)
        {
            switch (type)
            {
                case Device.Type.NEO10:
                    return new NEO10Parameters(ref configuration);
                case Device.Type.C6200:
                    return new C6200Parameters(ref configuration);
                case Device.Type.IP223:
                    return new IP223Parameters(ref configuration);
                case Device.Type.IP224:
                    return new IP224Parameters(IP224SerializedSettings.Deserialize(configuration));
                case Device.Type.ADHB4:
                    return new ADHB4Parameters(ADHB4SerializedSettings.Deserialize(configuration));
                case Device.Type.ADHB4Gen2:
                    return new ADHB4Gen2Parameters(ADHB4Gen2SerializedSettings.Deserialize(configuration));
                case Device.Type.IP2002:
                    return new IP2002Parameters(ref configuration);
                case Device.Type.IP1616:
                    return new IP1616Parameters(ref configuration);
                case Device.Type.ZenvaLiaService:
                case Device.Type.Onyx:
                case Device.Type.Onyx6432:
                case Device.Type.Onyx248:
                case Device.Type.SP2:
                    return new ZenvaLiaParameters(ZenvaLiaSerializedSettings.Deserialize(configuration));
                default:
                    return null;
            }
        }

        /// <summary>
        /// The address of an ADHB4 or Gen 2, and the System Manager settings that it answers
        /// discovery with: the default query group and port, and the answer port.
        /// </summary>
        private static void SetNetwork(ADHB4SerializedNetworkSetup network, IPAddress address)
        {
            network.UnitIP = address.ToString();
            network.SystemManagerEnabled = 1;
            network.SystemManagerMulticast = DeviceDetector.DefaultMulticastEP.Address.ToString();
            network.SystemManagerRxPort = (ushort)DeviceDetector.DefaultMulticastEP.Port;
            network.SystemManagerTxPort = DeviceDetector.DefaultReceivePort;
        }

        /// <summary>
        /// A fresh configuration of the type, null for a type without one: a zeroed binary image
        /// with a firmware version, its name written through the family's ConsoleName and
        /// userName's password set; or the family's serialized settings with the name, a firmware
        /// version and the address; for a console, its settings document (see ConsoleSettings).
        /// </summary>
        public static byte[] Create(Device.Type type, string name, IPAddress address, string userName, string password)
        {
            byte[] configuration;
            switch (type)
            {
                case Device.Type.NEO10:
                    configuration = Image(NEO10MemoryMap.FirmwareVersion);
                    break;
                case Device.Type.C6200:
                    configuration = Image(C6200MemoryMap.FirmwareVersion);
                    break;
                case Device.Type.IP223:
                    configuration = Image(IP223MemoryMap.FirmwareVersion);
                    break;
                case Device.Type.IP2002:
                    configuration = Image(IP2002MemoryMap.FirmwareVersion);
                    break;
                case Device.Type.IP1616:
                    configuration = Image(IP1616MemoryMap.FirmwareVersion);
                    break;
                case Device.Type.IP224:
                    IP224SerializedSettings ip224 = new IP224SerializedSettings
                    {
                        // Every element that IP224SerializedSettings.Serialize(false) picks is present.
                        Miscellaneous = new IP224SerializedMiscellaneousSetup
                        {
                            ConsoleName = name, FirmwareVersion = XmlFirmwareVersion, KernelChecksum = "",
                            FirmwareChecksum = "", XmlChecksum = "", SerialNumber = ""
                        },
                        Network = new IP224SerializedNetworkSetup
                        {
                            UnitIP = address.ToString(), MacAddress = "", SNMPUserName = "", SNMPAuthPassword = "",
                            SNMPPrivacyPassword = "", SNMPTrapTarget1 = "", SNMPTrapTarget2 = "", SNMPTrapTarget3 = "",
                            PingAddress1 = "", PingAddress2 = ""
                        },
                        Features = new IP224SerializedAdditionalFeatures(),
                        CRP = new IP224SerializedCRPSetup(),
                        CRPPINTable = new IP224SerializedCRPPINTableSetup(),
                        Gain = new IP224SerializedGainSetup(),
                        Hardware = new IP224SerializedHardwareSetup(),
                        Multicast = new IP224SerializedMulticastSetup { Lines = AudioStreams.Lines(address) },
                        PerLine = new IP224SerializedPerLineSetup()
                    };
                    configuration = ip224.Serialize(true);
                    break;
                case Device.Type.ADHB4:
                    ADHB4SerializedSettings adhb4 = new ADHB4SerializedSettings();
                    adhb4.Miscellaneous.ConsoleName = name;
                    adhb4.Miscellaneous.FirmwareVersion = XmlFirmwareVersion;
                    SetNetwork(adhb4.Network, address);
                    configuration = adhb4.Serialize(true);
                    break;
                case Device.Type.ADHB4Gen2:
                    ADHB4Gen2SerializedSettings gen2 = new ADHB4Gen2SerializedSettings();
                    gen2.Miscellaneous.ConsoleName = name;
                    gen2.Miscellaneous.FirmwareVersion = XmlFirmwareVersion;
                    SetNetwork(gen2.Network, address);
                    configuration = gen2.Serialize(true);
                    break;
                case Device.Type.ZenvaLiaService:
                case Device.Type.Onyx:
                case Device.Type.Onyx6432:
                case Device.Type.Onyx248:
                case Device.Type.SP2:
                    configuration = ConsoleSettings(type, name, address, userName, password);
                    break;
                default:
                    return null;
            }

            DeviceParameters parameters = Read(type, configuration);
            if (parameters is BinaryDeviceParameters)
            {
                parameters.ConsoleName = name;
                DeviceAccountGenericEntry account = parameters.Account.FindAccount(userName);
                if (account == null)
                    throw new ArgumentException("a " + type + " image has no account " + userName);
                account.Password = password;
            }
            return configuration;
        }

        /// <summary>
        /// A console's settings document, every section present: position name NAME; one network
        /// adapter with the device's address and a MAC address made from it (02-00 and the four
        /// bytes of the address); the TSM account userName with password; licensing allowed;
        /// versions, a checksum and a serial number; the default and last launched designs
        /// (NAME.design, the design that the console holds, and NAME (previous).design) and the
        /// console program's path; for the Onyx6432, Onyx248 and SP2 the hardware levels (the
        /// Hardware page shows only the levels that are set).
        ///
        /// ZenvaLiaSerializedSettings.Serialize never writes LicenseSettings (it clears them), so
        /// they are added to what it writes, serialized with the same classes.
        /// </summary>
        private static byte[] ConsoleSettings(Device.Type type, string name, IPAddress address, string userName, string password)
        {
            byte[] bytes = address.GetAddressBytes();
            ZenvaLiaSerializedSettings settings = new ZenvaLiaSerializedSettings
            {
                CmsConnection = new CmsConnectionSettings(),
                TsmConnection = new TsmConnectionSettings { Username = userName, Password = password },
                Launch = new LaunchSettings { DefaultFile = DesignFolder + name + ".design", LastLaunchedFile = DesignFolder + name + " (previous).design", ExecutablePath = ExecutablePath },
                DefaultDirectory = new DefaultDirectorySettings { CrossmutePath = "", CrossmuteFileContents = "" },
                Hardware = new HardwareSettings
                {
                    NetworkSettings = new NetworkSettings
                    {
                        PositionName = name,
                        AdapterInterfaces =
                        {
                            new AdapterInterface
                            {
                                AdapterName = "Ethernet", AdapterDescription = "Stand-in network adapter", AdapterType = "Ethernet",
                                MACAddress = "02-00-" + string.Join("-", bytes.Select(b => b.ToString("X2"))),
                                IPv4Interface = new IPv4AdapterInterface
                                {
                                    DHCPEnable = false, UnitIpAddress = address.ToString(), SubnetMask = "255.0.0.0",
                                    DefaultGateway = "", DNS1 = "", DNS2 = "", DNS3 = ""
                                },
                                IPv6Interface = new IPv6AdapterInterface
                                {
                                    IsIPv6Enabled = false, DHCPEnable = false, UnitIpAddress = "", DefaultGateway = "",
                                    LocalLinkAddress = "", SubnetPrefixLength = "", DNS1 = "", DNS2 = "", DNS3 = ""
                                }
                            }
                        }
                    }
                },
                ZenvaLiaVersion = ConsoleVersion,
                ZenvaLiaChecksum = "0x" + new Cyvavex.CAS.Common.Utilities.ChecksumGenerator()
                                       .GenerateChecksum(System.Text.Encoding.ASCII.GetBytes(ConsoleVersion)).ToString("X8"),
                ZenvaLiaServiceVersion = ConsoleServiceVersion,
                SerialNumber = "SI" + ((int)type).ToString("D2") + string.Concat(bytes.Select(b => b.ToString("D3")))
            };
            if (type == Device.Type.Onyx6432 || type == Device.Type.Onyx248 || type == Device.Type.SP2)
            {
                settings.Hardware.HandsetSpeakerLevel = HandsetSpeakerLevel;
                settings.Hardware.HandsetMicrophoneLevel = MicrophoneLevel;
                settings.Hardware.MicrophoneLevel = MicrophoneLevel;
            }

            XmlDocument document = new XmlDocument();
            document.Load(new MemoryStream(settings.Serialize(true, true, true)));
            XmlElement root = document.DocumentElement;

            LicenseSettings licensing = new LicenseSettings { Product = type == Device.Type.ZenvaLiaService ? "C-Soft" : "C-Soft " + GeneralUtility.GetDescription(type), AllowLicenseOperations = true };
            XmlSerializerNamespaces noNamespaces = new XmlSerializerNamespaces();
            noNamespaces.Add("", "");
            MemoryStream licensingStream = new MemoryStream();
            new XmlSerializer(typeof(LicenseSettings)).Serialize(licensingStream, licensing, noNamespaces);
            licensingStream.Position = 0;
            XmlDocument licensingDocument = new XmlDocument();
            licensingDocument.Load(licensingStream);
            root.InsertAfter(document.ImportNode(licensingDocument.DocumentElement, true), root["HardwareSettings"]);

            MemoryStream stream = new MemoryStream();
            document.Save(stream);
            return stream.ToArray();
        }

        private static byte[] Image(ushort firmwareVersionAddress)
        {
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            GeneralUtility.SetUShort(image, firmwareVersionAddress, BinaryFirmwareVersion);
            return image;
        }

        /// <summary>
        /// A configuration file: as System Manager saves it (4-byte type and 4-byte length in
        /// machine order, then the configuration) or the configuration alone.
        /// </summary>
        public static byte[] FromFile(Device.Type type, string path)
        {
            byte[] file = File.ReadAllBytes(path);
            if (file.Length >= 8 && BitConverter.ToInt32(file, 0) == (int)type &&
                BitConverter.ToInt32(file, 4) == file.Length - 8)
            {
                return file.Skip(8).ToArray();
            }
            return file;
        }

        /// <summary>
        /// A next-generation configuration recorded without its critical information leaves out
        /// elements (name, firmware version, serial number, checksums, addresses); these are taken
        /// from the configuration kept before, section by section. A console's settings document
        /// always leaves out some (LicenseSettings, an empty password), so PlayedDevice
        /// merges every document recorded to a console.
        /// </summary>
        public static byte[] KeepLeftOut(byte[] kept, byte[] recorded)
        {
            XmlDocument before = new XmlDocument();
            before.Load(new MemoryStream(kept));
            XmlDocument after = new XmlDocument();
            after.Load(new MemoryStream(recorded));

            foreach (XmlElement oldSection in before.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                XmlElement section = after.DocumentElement[oldSection.Name];
                if (section == null)
                {
                    after.DocumentElement.AppendChild(after.ImportNode(oldSection, true));
                    continue;
                }
                foreach (XmlElement element in oldSection.ChildNodes.OfType<XmlElement>())
                {
                    if (section[element.Name] == null)
                        section.AppendChild(after.ImportNode(element, true));
                }
            }
            MemoryStream stream = new MemoryStream();
            after.Save(stream);
            return stream.ToArray();
        }
    }
}
