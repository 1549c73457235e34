/*
 * Round-trips device configurations through files: each test saves a device with ConfigFileIO,
 * opens the file through a fresh Main window and checks that exactly one equal device is listed.
 * Files that must be refused instead raise an error box and leave the list empty. Binary devices
 * of five types and the two XML-configured ADHB4 generations all go through the same SaveAndOpen
 * check. Refused files are opened through DiscoveryTests.CloseMessageBoxShownBy, which closes the
 * modal box so the test does not hang on it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class ConfigFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own temporary file,
        /// created empty here and deleted again by Dispose.
        /// </summary>
        private readonly string _path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>
        /// Saves the device with ConfigFileIO, opens the file through the main window and checks
        /// that the listed device is the same configuration.
        /// </summary>
        private static void SaveAndOpen(ConfigurableDevice device, string path)
        {
            ConfigFileIO.SaveBinaryDataToFile(path, device);
            using (Main main = new Main())
            {
                ConfigurableDevice opened = main.OpenConfigurationFile(path);

                Assert.Equal(device.GetType(), opened.GetType());
                Assert.Equal(device.Configuration.ConsoleName, opened.Name);
                Assert.Equal(device.Configuration.Network.DeviceConfigIP, opened.IPAddress);
                Assert.Equal(device.Configuration.FirmwareVersion, opened.FirmwareVersion);
                Assert.Equal(path, opened.Source);
                Assert.Equal(device.GetConfiguration(), opened.GetConfiguration());
                // Opening adds exactly one row, and that row's Tag is the very object that
                // OpenConfigurationFile returned.
                Assert.Same(opened, main.DeviceListView.Items.Cast<ListViewItem>().Single().Tag);
                Assert.Equal("General", opened.ConfigurationTabControl.TabPages[0].Text);
            }
        }

        [Theory]
        [InlineData(Device.Type.C6200)]
        [InlineData(Device.Type.IP223)]
        [InlineData(Device.Type.IP2002)]
        [InlineData(Device.Type.IP1616)]
        [InlineData(Device.Type.NEO10)]
        public void BinaryConfigurationSavedOpensAgain(Device.Type type)
        {
            ConfigurableDevice device = (ConfigurableDevice)DeviceDetector.CreateDevice(type);
            // Starts from a blank image of the fixed binary length, then sets a name and an
            // address made from the enum's numeric value, so each theory case saves different
            // bytes.
            device.LoadConfiguration(new byte[BinaryDevice.ConfigurationLength]);
            device.Configuration.ConsoleName = "Saved " + (int)type;
            ((BinaryDeviceNetworkSetup)device.Configuration.Network).BasicOptions.IPAddress = IPAddress.Parse("10.0.0." + (int)type);

            SaveAndOpen(device, _path);
        }

        [Fact]
        public void XmlConfigurationSavedOpensAgain()
        {
            ADHB4SerializedSettings settings = new ADHB4SerializedSettings();
            settings.Miscellaneous.ConsoleName = "Gate";
            settings.Miscellaneous.FirmwareVersion = "2.0";
            settings.Network.UnitIP = "10.0.0.8";
            settings.Network.SystemManagerMulticast = "233.15.18.22";
            settings.Network.SystemManagerTTL = 8;
            ADHB4 adhb4 = new ADHB4();
            adhb4.LoadConfiguration(settings.Serialize(true));
            // Both XML devices reuse the same temporary file; the second save overwrites the
            // first.
            SaveAndOpen(adhb4, _path);

            ADHB4Gen2SerializedSettings gen2Settings = new ADHB4Gen2SerializedSettings();
            gen2Settings.Miscellaneous.ConsoleName = "Gate 2";
            gen2Settings.Network.UnitIP = "10.0.0.10";
            gen2Settings.Network.SystemManagerMulticast = "233.15.18.22";
            gen2Settings.Network.SystemManagerTTL = 8;
            ADHB4Gen2 gen2 = new ADHB4Gen2();
            gen2.LoadConfiguration(gen2Settings.Serialize(true));
            SaveAndOpen(gen2, _path);
        }

        [Fact]
        public void FilesOfUnknownTypeOrShortPayloadAreRefused()
        {
            // The file holds an int 99 where the device type goes, then an int 4 and four payload
            // bytes, so only the unknown type can cause the refusal.
            File.WriteAllBytes(_path, BitConverter.GetBytes(99).Concat(BitConverter.GetBytes(4)).Concat(new byte[4]).ToArray());
            Assert.Equal("Error", OpenAndCloseMessageBox(_path));

            // A valid NEO10 type whose declared length of 100 exceeds the 99 bytes that follow, so
            // the payload is one byte short.
            File.WriteAllBytes(_path, BitConverter.GetBytes((int)Device.Type.NEO10).Concat(BitConverter.GetBytes(100)).Concat(new byte[99]).ToArray());
            Assert.Equal("Error", OpenAndCloseMessageBox(_path));
        }

        /// <summary>
        /// Opens the file, which must be refused; returns the caption of the message box shown.
        /// </summary>
        private static string OpenAndCloseMessageBox(string path)
        {
            string caption;
            ConfigurableDevice opened = null;
            using (Main main = new Main())
            {
                // opened is assigned inside the action and stays null because the open is refused;
                // that is checked after the window is disposed.
                caption = DiscoveryTests.CloseMessageBoxShownBy(() => opened = main.OpenConfigurationFile(path));
                Assert.Empty(main.DeviceListView.Items);
            }
            Assert.Null(opened);
            return caption;
        }
    }
}
