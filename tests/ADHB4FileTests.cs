using System.Net;
using System.Text;
using System.Xml;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class ADHB4FileTests
    {
        private static void Fill(ADHB4SerializedMiscellaneousSetup misc, ADHB4SerializedNetworkSetup network)
        {
            misc.ConsoleName = "Dispatch";
            misc.FirmwareVersion = "2.1.0";
            misc.FirmwareChecksum = "0x1A2B3C4D";
            misc.SerialNumber = "40123";
            network.MacAddress = "00:11:22:33:44:55";
            network.UnitIP = "10.1.2.3";
            network.SubnetMask = "255.255.255.0";
            network.Gateway = "10.1.2.1";
            network.SystemManagerEnabled = 1;
            network.SystemManagerTTL = 8;
        }

        private static DeviceGeneralGUIPage GeneralPage(ConfigurableDevice device)
        {
            return (DeviceGeneralGUIPage)device.ConfigurationTabControl.TabPages[0].Controls[0];
        }

        [Fact]
        public void ADHB4FileLoadsRenamesAndSavesWithItsOtherSections()
        {
            ADHB4SerializedSettings settings = new ADHB4SerializedSettings();
            Fill(settings.Miscellaneous, settings.Network);
            XmlDocument gain = new XmlDocument();
            gain.LoadXml("<GainSetup><Deskmic>3.5</Deskmic></GainSetup>");
            settings.OtherSections = new XmlElement[] { gain.DocumentElement };

            ADHB4 device = new ADHB4();
            device.LoadConfiguration(settings.Serialize(true));

            Assert.Equal("Dispatch", device.Configuration.ConsoleName);
            Assert.Equal("2.1.0", device.Configuration.FirmwareVersion);
            Assert.Equal("0x1A2B3C4D", device.Configuration.Checksum);
            Assert.Equal("40123", device.Configuration.Permanent.SerialNumber);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);

            device.InitializeGUI(new ADHB4AccountPermissions("admin", "", true));
            Assert.Equal("Dispatch", GeneralPage(device).ConsoleNameTextBox.Text);

            device.Configuration.ConsoleName = "Renamed";
            byte[] saved = device.GetConfiguration();
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(saved);
            Assert.Contains("<Deskmic>3.5</Deskmic>", text);

            ADHB4 reloaded = new ADHB4();
            reloaded.LoadConfiguration(saved);
            Assert.Equal("Renamed", reloaded.Configuration.ConsoleName);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), reloaded.Configuration.Network.DeviceConfigIP);
            Assert.Equal(saved, reloaded.GetConfiguration());

            // Without the critical information the addresses and identity are left out, but the
            // system manager options stay.
            string partial = Encoding.GetEncoding("ISO-8859-1").GetString(reloaded.GetConfiguration(false));
            Assert.DoesNotContain("UnitIP", partial);
            Assert.DoesNotContain("ConsoleName", partial);
            Assert.Contains("<TSM_TTL>8</TSM_TTL>", partial);
        }

        [Fact]
        public void ADHB4Gen2FileLoadsRenamesAndSaves()
        {
            ADHB4Gen2SerializedSettings settings = new ADHB4Gen2SerializedSettings();
            Fill(settings.Miscellaneous, settings.Network);

            ADHB4Gen2 device = new ADHB4Gen2();
            device.LoadConfiguration(settings.Serialize(true));

            Assert.Equal("Dispatch", device.Configuration.ConsoleName);
            Assert.Equal("2.1.0", device.Configuration.FirmwareVersion);
            Assert.Equal("00:11:22:33:44:55", device.Configuration.Permanent.MacAddress);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);

            device.InitializeGUI(new ADHB4Gen2AccountPermissions("admin", "", true));
            Assert.Equal("Dispatch", GeneralPage(device).ConsoleNameTextBox.Text);

            device.Configuration.ConsoleName = "Renamed";
            byte[] saved = device.GetConfiguration();

            ADHB4Gen2 reloaded = new ADHB4Gen2();
            reloaded.LoadConfiguration(saved);
            Assert.Equal("Renamed", reloaded.Configuration.ConsoleName);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), reloaded.Configuration.Network.DeviceConfigIP);
            Assert.Equal(saved, reloaded.GetConfiguration());
        }
    }
}
