/*
 * Builds a binary C6200 image from a zeroed buffer of BinaryDevice.ConfigurationLength bytes, with
 * a few fields set at their memory map offsets. It loads the image, checks the decoded name,
 * version, address and account, and renames the console. It then expects the saved image to keep
 * its length and to save again to identical bytes after reloading.
 */
using System.Linq;
using System.Net;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class C6200FileTests
    {
        [Fact]
        public void C6200ImageLoadsRenamesAndSavesTheSameBytes()
        {
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            // The last argument is the field's length in bytes; "Console A" is shorter and fits.
            GeneralUtility.SetString(image, C6200MemoryMap.ConsoleName, "Console A", 12);
            GeneralUtility.SetUShort(image, C6200MemoryMap.FirmwareVersion, 0x0309);
            GeneralUtility.SetIPAddress(image, DeviceMemoryMap.Network.ipAddress, IPAddress.Parse("192.168.5.20"));
            GeneralUtility.SetString(image, 0x2681, "adminpw", 16);

            C6200 device = new C6200();
            device.LoadConfiguration(image);

            Assert.Equal(Device.Type.C6200, device.DeviceType);
            Assert.False(device.IsNextGenerationDevice);
            Assert.Equal("Console A", device.Configuration.ConsoleName);
            // The ushort written above is read back as the version string "3.09".
            Assert.Equal("3.09", device.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("192.168.5.20"), device.Configuration.Network.DeviceConfigIP);
            Assert.Equal("adminpw", device.Configuration.Account.FindAccount("admin").Password);

            device.Configuration.ConsoleName = "Console B";
            device.InitializeGUI(new C6200AccountPermissions("admin", "", true));
            Assert.Equal("General", device.ConfigurationTabControl.TabPages[0].Text);
            Assert.Equal("Console B", device.ConfigurationTabControl.TabPages[0].Controls.OfType<DeviceGeneralGUIPage>().Single().ConsoleNameTextBox.Text);

            byte[] saved = device.GetConfiguration();
            Assert.Equal(BinaryDevice.ConfigurationLength, saved.Length);

            C6200 reopened = new C6200();
            // Loading a copy means nothing the reopened device does to its input can change saved
            // before the final comparison.
            reopened.LoadConfiguration((byte[])saved.Clone());
            Assert.Equal("Console B", reopened.Configuration.ConsoleName);
            Assert.Equal("3.09", reopened.Configuration.FirmwareVersion);
            Assert.Equal(saved, reopened.GetConfiguration());
        }
    }
}
