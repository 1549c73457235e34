/*
 * Round-trip tests for the ADHB4 and ADHB4Gen2 XML configurations. Each test fills a serialized
 * settings object with known values, loads its bytes into a device, and checks both the model and
 * the General page. It then saves and reloads, expecting the same values and, where compared, the
 * same bytes. The gain and System Manager test also goes through the pages and a file on disk. It
 * uses helpers that find controls by name and raise their protected event methods by reflection,
 * since the controls are not on a shown form.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class ADHB4FileTests
    {
        /// <summary>
        /// Writes one fixed set of identity and network values that the assertions compare against;
        /// the same method serves both generations' settings objects.
        /// </summary>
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
            network.SystemManagerMulticast = "233.15.18.22";
            network.SystemManagerTTL = 8;
        }

        private static DeviceGeneralGUIPage GeneralPage(ConfigurableDevice device)
        {
            // Assumes the General page is the first tab and the page control is that tab's first
            // child; any other layout makes this cast throw.
            return (DeviceGeneralGUIPage)device.ConfigurationTabControl.TabPages[0].Controls[0];
        }

        [Fact]
        public void ADHB4FileLoadsRenamesAndSavesWithItsOtherSections()
        {
            ADHB4SerializedSettings settings = new ADHB4SerializedSettings();
            Fill(settings.Miscellaneous, settings.Network);
            XmlDocument system = new XmlDocument();
            system.LoadXml("<SystemSetup><PTTPriority>2</PTTPriority></SystemSetup>");
            // A section that the typed settings do not model; the test checks it is still written
            // out after the rename.
            settings.OtherSections = new XmlElement[] { system.DocumentElement };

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
            // The bytes are decoded as ISO-8859-1 only so they can be searched as text.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(saved);
            Assert.Contains("<PTTPriority>2</PTTPriority>", text);

            ADHB4 reloaded = new ADHB4();
            reloaded.LoadConfiguration(saved);
            Assert.Equal("Renamed", reloaded.Configuration.ConsoleName);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), reloaded.Configuration.Network.DeviceConfigIP);
            // Saving the reloaded device must give exactly the same bytes, so a load followed by a
            // save loses and reorders nothing.
            Assert.Equal(saved, reloaded.GetConfiguration());

            // Without the critical information the addresses and identity are left out, but the
            // system manager options stay.
            string partial = Encoding.GetEncoding("ISO-8859-1").GetString(reloaded.GetConfiguration(false));
            Assert.DoesNotContain("UnitIP", partial);
            Assert.DoesNotContain("ConsoleName", partial);
            // SystemManagerTTL, set to 8 in Fill, is written under the element name TSM_TTL.
            Assert.Contains("<TSM_TTL>8</TSM_TTL>", partial);
        }

        internal static Control Find(Control parent, string name)
        {
            // Controls.Find searches nested controls too, and Single throws on no match or on
            // several, so a renamed or duplicated control fails the test here.
            return parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pumps the window's messages until done says so, or two seconds pass.
        /// </summary>
        internal static void WaitFor(System.Func<bool> done)
        {
            // At most 100 rounds of 20 ms, about two seconds. The condition is checked before each
            // round, so a condition that is already true returns at once.
            for (int wait = 0; wait < 100 && !done(); wait++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Raises an event of a page's control as the user's action does (a box losing focus, a
        /// click), on controls that no shown form holds.
        /// </summary>
        internal static void Raise(Control control, string onEvent)
        {
            // Looks up a non-public instance method such as OnLostFocus and calls it with
            // EventArgs.Empty; a name that matches no method makes GetMethod return null, and the
            // call then throws.
            control.GetType().GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { System.EventArgs.Empty });
        }

        /// <summary>
        /// Gains and System Manager settings set on the Gain and Ethernet pages are saved with File
        /// > Save As and there again when the file is opened. A gain beyond its slider's range is
        /// kept as the model keeps it; a TTL beyond 255 is brought down to 255.
        /// </summary>
        [Theory]
        [InlineData(Device.Type.ADHB4)]
        [InlineData(Device.Type.ADHB4Gen2)]
        public void GainAndSystemManagerSetOnThePagesAreSavedAndOpenedAgain(Device.Type type)
        {
            // The same ADHB4Gen2 settings document is loaded into whichever device type the case
            // creates.
            ADHB4Gen2SerializedSettings settings = new ADHB4Gen2SerializedSettings();
            Fill(settings.Miscellaneous, settings.Network);
            ConfigurableDevice device = (ConfigurableDevice)DeviceDetector.CreateDevice(type);
            device.LoadConfiguration(settings.Serialize(true));
            device.InitializeGUI(ConfigurableDevice.CreateLoginPermissions(type, "admin", ""));
            TabControl tabs = device.ConfigurationTabControl;
            // The indexes 1 and 2 used below depend on this order of General, Gain and Ethernet.
            Assert.Equal(new[] { "General", "Gain", "Ethernet" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));

            ((GainSlider)Find(tabs.TabPages[1], "nenaInputGainSlider")).Value = 5.5;
            ((GainSlider)Find(tabs.TabPages[1], "nenaOutputGainSlider")).Value = 12;
            ((CheckBox)Find(tabs.TabPages[2], "enabledCheckBox")).Checked = false;
            // Raising OnLostFocus does what the user leaving the control does; the sliders above
            // get no such event, only a new Value.
            Raise(Find(tabs.TabPages[2], "enabledCheckBox"), "OnLostFocus");
            // 300 is beyond 255, so after the save and reopen the box is expected to read 255.
            Find(tabs.TabPages[2], "TTLNumberBox").Text = "300";
            Raise(Find(tabs.TabPages[2], "TTLNumberBox"), "OnLostFocus");

            string path = Path.GetTempFileName();
            try
            {
                ConfigFileIO.SaveBinaryDataToFile(path, device);
                // The input slider's value of 5.5 is stored in the file as 11.
                Assert.Contains("<NenaInput>11</NenaInput>", File.ReadAllText(path));
                using (Main main = new Main())
                {
                    // Opens the saved file through Main, the way the application opens a
                    // configuration file.
                    ConfigurableDevice opened = main.OpenConfigurationFile(path);
                    // A second initialization, as a redownload makes, shows each page once.
                    opened.InitializeGUI(ConfigurableDevice.CreateLoginPermissions(type, "admin", ""));
                    tabs = opened.ConfigurationTabControl;
                    // Three tabs after the second InitializeGUI show that the pages were not added
                    // a second time.
                    Assert.Equal(3, tabs.TabCount);
                    Assert.Equal(5.5, ((GainSlider)Find(tabs.TabPages[1], "nenaInputGainSlider")).Value);
                    Assert.Equal(12, ((GainSlider)Find(tabs.TabPages[1], "nenaOutputGainSlider")).Value);
                    Assert.False(((CheckBox)Find(tabs.TabPages[2], "enabledCheckBox")).Checked);
                    Assert.Equal("255", Find(tabs.TabPages[2], "TTLNumberBox").Text);
                    // The multicast address was never changed on the page, so this is Fill's value
                    // carried through the save.
                    Assert.Equal("233.15.18.22", Find(tabs.TabPages[2], "multicastIPTextBox").Text);
                }
            }
            finally
            {
                // The temporary file is deleted even when an assertion fails.
                File.Delete(path);
            }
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
            // The Gen2 test also checks that the MAC address from the network section reaches
            // Permanent.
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
