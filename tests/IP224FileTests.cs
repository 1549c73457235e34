/*
 * Round-trips IP224 XML configurations. MakeConfiguration serializes an IP224SerializedSettings
 * object with XmlSerializer and puts extra XmlElements in OtherElements for values that no
 * property holds. The device loads those bytes, exposes the settings and builds its GUI, then
 * saves after a rename, and the saved bytes load again to an identical save. The saved text is
 * searched to show three things: extra elements survive, a missing section stays missing, and
 * GetConfiguration(false) leaves out identity and addressing while keeping the rest.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Serialization;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class IP224FileTests
    {
        /// <summary>
        /// Each element comes from a throwaway XmlDocument; only its name and text are used.
        /// </summary>
        private static XmlElement Element(string name, string text)
        {
            XmlElement element = new XmlDocument().CreateElement(name);
            element.InnerText = text;
            return element;
        }

        internal static byte[] MakeConfiguration()
        {
            IP224SerializedSettings settings = new IP224SerializedSettings
            {
                Miscellaneous = new IP224SerializedMiscellaneousSetup
                {
                    KernelChecksum = "1111", FirmwareChecksum = "ABCD1234", XmlChecksum = "2222",
                    FirmwareVersion = "2.07", ConsoleName = "Gateway", SerialNumber = "224001",
                    OtherElements = new[] { Element("Vocoder", "3") }
                },
                Network = new IP224SerializedNetworkSetup
                {
                    MacAddress = "00:11:22:33:44:55", UnitIP = "10.1.2.3", SystemManagerEnabled = 1,
                    SystemManagerTTL = 8, PacketDelay = 60, SNMPUserName = "snmp", SNMPAuthPassword = "auth",
                    SNMPPrivacyPassword = "priv", SNMPTrapTarget1 = "10.0.0.1", SNMPTrapTarget2 = "10.0.0.2",
                    SNMPTrapTarget3 = "10.0.0.3", PingAddress1 = "10.0.0.4", PingAddress2 = "10.0.0.5",
                    PingTimeout1 = 1000, TimeBetweenPings2 = 30,
                    OtherElements = new[] { Element("SubnetMask", "255.255.255.0") }
                },
                Features = new IP224SerializedAdditionalFeatures(),
                CRP = new IP224SerializedCRPSetup(),
                CRPPINTable = new IP224SerializedCRPPINTableSetup(),
                Gain = new IP224SerializedGainSetup { OtherElements = new[] { Element("LineGain1", "-6") } },
                Hardware = new IP224SerializedHardwareSetup(),
                Multicast = new IP224SerializedMulticastSetup(),
                PerLine = new IP224SerializedPerLineSetup
                {
                    Line = new[]
                    {
                        new IP224SerializedPerLineLineSetup { OtherElements = new[] { Element("Delay", "5") } },
                        new IP224SerializedPerLineLineSetup()
                    }
                }
            };

            MemoryStream stream = new MemoryStream();
            new XmlSerializer(typeof(IP224SerializedSettings)).Serialize(stream, settings);
            return stream.ToArray();
        }

        [Fact]
        public void IP224ConfigurationLoadsRenamesSavesAndReloads()
        {
            IP224 device = new IP224();
            device.LoadConfiguration(MakeConfiguration());

            Assert.Equal(Device.Type.IP224, device.DeviceType);
            // IP224 is a next-generation device, configured by XML rather than by a fixed-length
            // binary image.
            Assert.True(device.IsNextGenerationDevice);
            Assert.Equal("Gateway", device.Configuration.ConsoleName);
            Assert.Equal("2.07", device.Configuration.FirmwareVersion);
            // Checksum is the firmware checksum, ABCD1234, not the kernel's 1111 or the XML's
            // 2222.
            Assert.Equal("ABCD1234", device.Configuration.Checksum);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);
            Assert.Equal("224001", device.Configuration.Permanent.SerialNumber);
            Assert.Equal("00:11:22:33:44:55", device.Configuration.Permanent.MacAddress);
            // A name with no account of its own still finds the entry named admin.
            Assert.Equal("admin", device.Configuration.Account.FindAccount("anyone").Username);

            device.Source = "file.ip224";
            device.InitializeGUI(new IP224AccountPermissions("admin", "", true));
            // Only two pages are built, and the tab control sits inside a NEO10TabPagesGUI whose
            // general page shows the console name.
            Assert.Equal(new[] { "General", "VU Meter" }, device.ConfigurationTabControl.TabPages.Cast<TabPage>().Select(page => page.Text));
            Assert.Equal("Gateway", ((NEO10TabPagesGUI)device.ConfigurationTabControl.Parent).GeneralPage.ConsoleNameTextBox.Text);

            device.Configuration.ConsoleName = "Renamed";
            byte[] saved = device.GetConfiguration();

            IP224 reloaded = new IP224();
            reloaded.LoadConfiguration(saved);
            Assert.Equal("Renamed", reloaded.Configuration.ConsoleName);
            Assert.Equal("2.07", reloaded.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), reloaded.Configuration.Network.DeviceConfigIP);
            // Loading the saved bytes and saving again gives the same bytes.
            Assert.Equal(saved, reloaded.GetConfiguration());

            // Elements of the pages not yet written are saved as they were loaded.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(saved);
            // ISO-8859-1 maps every byte to one character, so the saved bytes can be searched as
            // text whatever they hold.
            Assert.Contains("<SubnetMask>255.255.255.0</SubnetMask>", text);
            Assert.Contains("<LineGain1>-6</LineGain1>", text);
            Assert.Contains("<Delay>5</Delay>", text);
            Assert.Contains("<Vocoder>3</Vocoder>", text);

            // A document without a section saves without it.
            XmlDocument partial = new XmlDocument();
            // The same document with its CRP PIN table section removed before loading.
            partial.Load(new MemoryStream(MakeConfiguration()));
            partial.DocumentElement.RemoveChild(partial.DocumentElement["CRPPINTableSetup"]);
            MemoryStream partialStream = new MemoryStream();
            partial.Save(partialStream);
            IP224 withoutPins = new IP224();
            withoutPins.LoadConfiguration(partialStream.ToArray());
            // Saving adds no empty section in place of the removed one.
            Assert.DoesNotContain("CRPPINTableSetup", Encoding.GetEncoding("ISO-8859-1").GetString(withoutPins.GetConfiguration()));
        }

        [Fact]
        public void IP224ConfigurationWithoutCriticalInformationLeavesOutIdentityAndAddressing()
        {
            IP224 device = new IP224();
            device.LoadConfiguration(MakeConfiguration());

            // false asks for the configuration without its identity and addressing elements.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(device.GetConfiguration(false));

            Assert.DoesNotContain("ConsoleName", text);
            Assert.DoesNotContain("SerialNumber", text);
            Assert.DoesNotContain("firmware_checksum", text);
            Assert.DoesNotContain("UnitIP", text);
            // Everything else stays, including the XML checksum, the packet delay and the extra
            // Vocoder element.
            Assert.Contains("<rMem_xmlchecksum>2222</rMem_xmlchecksum>", text);
            Assert.Contains("<packetDelay>60</packetDelay>", text);
            Assert.Contains("<Vocoder>3</Vocoder>", text);
            // The settings in memory keep their values.
            Assert.Equal("Gateway", device.Configuration.ConsoleName);
        }
    }
}
