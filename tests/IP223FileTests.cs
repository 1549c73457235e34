/*
 * Round-trips an IP223 binary image: fields written at the IP223 memory map offsets load as name,
 * firmware and address, a custom account and a rename survive a save, and the general page shows
 * the renamed value.
 */
using System.Linq;
using System.Net;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class IP223FileTests
    {
        [Fact]
        public void IP223ImageLoadsRenamesAndSavesTheSameBytes()
        {
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            GeneralUtility.SetString(image, IP223MemoryMap.ConsoleName, "Radio Gate", 12);
            // 0x040A reads as "4.10", because the low byte 10 is printed as two digits after the
            // point.
            GeneralUtility.SetUShort(image, IP223MemoryMap.FirmwareVersion, 0x040A);
            GeneralUtility.SetIPAddress(image, DeviceMemoryMap.Network.ipAddress, IPAddress.Parse("10.20.30.40"));

            IP223 device = new IP223();
            device.LoadConfiguration(image);

            Assert.Equal(Device.Type.IP223, device.DeviceType);
            Assert.False(device.IsNextGenerationDevice);
            Assert.Equal("Radio Gate", device.Configuration.ConsoleName);
            Assert.Equal("4.10", device.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("10.20.30.40"), device.Configuration.Network.DeviceConfigIP);

            // A custom account takes the first free slot and starts without permissions.
            DeviceAccountGenericEntry added = device.Configuration.Account.AddCustomAccount("operator");
            Assert.NotNull(added);
            Assert.Same(added, device.Configuration.Account.FindAccount("operator"));
            Assert.False(((IP223AccountCustomEntryPermissions)added.Permissions).EthernetSetup);

            device.Configuration.ConsoleName = "Radio Gate 2";
            // Because it is built after the rename, the general page's text box shows the new
            // name.
            device.InitializeGUI(new IP223AccountPermissions("admin", "", true));
            Assert.Equal("General", device.ConfigurationTabControl.TabPages[0].Text);
            Assert.Equal("Radio Gate 2", device.ConfigurationTabControl.TabPages[0].Controls.OfType<DeviceGeneralGUIPage>().Single().ConsoleNameTextBox.Text);

            byte[] saved = device.GetConfiguration();
            // The saved image keeps the fixed binary length.
            Assert.Equal(BinaryDevice.ConfigurationLength, saved.Length);

            IP223 reopened = new IP223();
            // A copy is loaded, so the final comparison is against bytes that the second device
            // never touched.
            reopened.LoadConfiguration((byte[])saved.Clone());
            Assert.Equal("Radio Gate 2", reopened.Configuration.ConsoleName);
            Assert.NotNull(reopened.Configuration.Account.FindAccount("operator"));
            Assert.Equal(saved, reopened.GetConfiguration());
        }
    }
}
