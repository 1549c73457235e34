/*
 * Round-trips IP2002 and IP1616 binary configurations. A blank image is filled through the
 * family's Parameters class, loaded into a device and checked field by field. The device then
 * shows its GUI with administrator permissions, gets a custom account and a new name, and is
 * saved. The saved image is loaded into a second device, whose own saved bytes must equal the
 * first. The two tests differ only in their classes and in the number of tab pages.
 */
using System.Net;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    /// <summary>
    /// The devices build WinForms tab pages, which Mono's drawing libraries do not survive
    /// building on several threads at once; so these tests run after the parallel ones, one by one.
    /// </summary>
    [CollectionDefinition("IP2002 and IP1616 devices", DisableParallelization = true)]
    public class IP2002IP1616DeviceCollection
    {
    }

    [Collection("IP2002 and IP1616 devices")]
    public class IP2002IP1616FileTests
    {
        [Fact]
        public void IP2002ConfigurationLoadsRenamesAndSavesTheSameImage()
        {
            // A fresh image, filled through the family's own classes.
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            // Passed by ref, the Parameters object writes into image itself, which
            // LoadConfiguration then reads.
            IP2002Parameters settings = new IP2002Parameters(ref image);
            settings.ConsoleName = "Dispatch";
            ((BinaryDeviceNetworkSetup)settings.Network).BasicOptions.IPAddress = IPAddress.Parse("10.1.2.3");
            ((IP2002NetworkSetup)settings.Network).SNTP.UpdateInterval = 60;
            // 0x0203 reads as "2.03": the high byte, a point, then the low byte as two digits.
            GeneralUtility.SetUShort(image, IP2002MemoryMap.FirmwareVersion, 0x0203);

            IP2002 device = new IP2002();
            device.LoadConfiguration(image);

            Assert.Equal(Device.Type.IP2002, device.DeviceType);
            // Not a next-generation device, unlike the XML-configured IP224 in its own tests.
            Assert.False(device.IsNextGenerationDevice);
            Assert.Equal("Dispatch", device.Configuration.ConsoleName);
            Assert.Equal("2.03", device.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);
            Assert.Equal(60, ((IP2002NetworkSetup)device.Configuration.Network).SNTP.UpdateInterval);

            // The main window's call: the administrator sees every page.
            device.InitializeGUI(new IP2002AccountPermissions("admin", "", true));
            // IP2002 builds three pages for an administrator, while IP1616 builds two.
            Assert.Equal(3, device.ConfigurationTabControl.TabPages.Count);

            // FindAccount returns the new custom account by its name, and the account starts
            // without the EthernetSetup permission.
            DeviceAccountGenericEntry added = device.Configuration.Account.AddCustomAccount("night");
            Assert.Same(added, device.Configuration.Account.FindAccount("night"));
            Assert.False(((IP2002AccountCustomEntryPermissions)added.Permissions).EthernetSetup);

            device.Configuration.ConsoleName = "Renamed";
            byte[] saved = device.GetConfiguration();

            IP2002 reopened = new IP2002();
            // A copy is loaded, so edits made by the second device cannot alter saved before the
            // comparison.
            reopened.LoadConfiguration((byte[])saved.Clone());
            Assert.Equal("Renamed", reopened.Configuration.ConsoleName);
            Assert.NotNull(reopened.Configuration.Account.FindAccount("night"));
            // Loading the saved image and saving it again gives exactly the same bytes.
            Assert.Equal(saved, reopened.GetConfiguration());
        }

        [Fact]
        public void IP1616ConfigurationLoadsRenamesAndSavesTheSameImage()
        {
            // A fresh image, filled through the family's own classes.
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            IP1616Parameters settings = new IP1616Parameters(ref image);
            settings.ConsoleName = "Dispatch";
            ((BinaryDeviceNetworkSetup)settings.Network).BasicOptions.IPAddress = IPAddress.Parse("10.1.2.3");
            ((IP1616NetworkSetup)settings.Network).SNTP.UpdateInterval = 60;
            GeneralUtility.SetUShort(image, IP1616MemoryMap.FirmwareVersion, 0x0203);

            IP1616 device = new IP1616();
            device.LoadConfiguration(image);

            Assert.Equal(Device.Type.IP1616, device.DeviceType);
            Assert.False(device.IsNextGenerationDevice);
            Assert.Equal("Dispatch", device.Configuration.ConsoleName);
            Assert.Equal("2.03", device.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);
            Assert.Equal(60, ((IP1616NetworkSetup)device.Configuration.Network).SNTP.UpdateInterval);

            // The main window's call: the administrator sees every page.
            device.InitializeGUI(new IP1616AccountPermissions("admin", "", true));
            // One page fewer than IP2002.
            Assert.Equal(2, device.ConfigurationTabControl.TabPages.Count);

            DeviceAccountGenericEntry added = device.Configuration.Account.AddCustomAccount("night");
            Assert.Same(added, device.Configuration.Account.FindAccount("night"));
            Assert.False(((IP1616AccountCustomEntryPermissions)added.Permissions).EthernetSetup);

            device.Configuration.ConsoleName = "Renamed";
            byte[] saved = device.GetConfiguration();

            IP1616 reopened = new IP1616();
            reopened.LoadConfiguration((byte[])saved.Clone());
            Assert.Equal("Renamed", reopened.Configuration.ConsoleName);
            Assert.NotNull(reopened.Configuration.Account.FindAccount("night"));
            // The same byte-for-byte round trip as for IP2002.
            Assert.Equal(saved, reopened.GetConfiguration());
        }
    }
}
