using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System_Manager;
using System_Manager.ZenvaLia.Service.Licensing;
using Xunit;
using static SystemManager.Tests.ADHB4FileTests;
using RecordResult = System_Manager.RecordConfigurationNetworkIO.RecordResult;

namespace SystemManager.Tests
{
    /// <summary>
    /// The C-Soft console service against the device stand-in's consoles (127.0.0.7x): its read
    /// with the design, its pages, its record, and the console commands of its pages.
    /// </summary>
    [Collection("Discovery")]
    public class ZenvaLiaServiceTests : IDisposable
    {
        private readonly string _savedNetworkInterface = System_Manager.Properties.Settings.Default.NetworkInterface;

        public ZenvaLiaServiceTests()
        {
            System_Manager.Properties.Settings.Default.NetworkInterface = RecordTests.UpEthernetAdapter();
        }

        public void Dispose()
        {
            System_Manager.Properties.Settings.Default.NetworkInterface = _savedNetworkInterface;
        }

        /// <summary>
        /// An Onyx 6432 is read with its TSM login: its pages hold the stand-in's values, the design
        /// is read with it, and a wrong password is refused. A renamed position is recorded and
        /// read back.
        /// </summary>
        [Fact]
        public void ConsoleIsReadWithItsDesignShowsItsPagesAndIsRecorded()
        {
            using (new StandIn("Onyx6432:Dispatch@127.0.0.71"))
            {
                ConfigurableDevice device = RecordTests.Discovered(Device.Type.Onyx6432, "127.0.0.71", "5.4.0.12");
                Assert.Equal(RecordResult.InvalidCredentials, RecordTests.Read(device, "admin", "wrong"));
                Assert.Equal(RecordResult.Success, RecordTests.Read(device, "admin", "admin"));
                Assert.Equal("Dispatch", device.Name);

                TabControl tabs = device.ConfigurationTabControl;
                Assert.Equal(new[] { "General", "Ethernet", "TSM Account", "Launch", "Directory", "Hardware", "Management", "Licensing", "Design", "Logs" },
                             tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Assert.Equal("Dispatch", ((System_Manager.ZenvaLia.Service.General.ZenvaLiaGeneralGUIPage)Find(tabs, "_general")).ConsoleNameTextBox.Text);
                Assert.Equal("admin", Find(tabs, "usernameTextBox").Text);
                Assert.Contains("Dispatch.design", Find(tabs, "designNameLabel").Text);
                string recorded = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(((XmlDevice)device).GetConfiguration(true));
                Assert.Contains("<SerialNumber>SI", recorded);
                Assert.Contains(@"\ZenvaLia.exe</ExecutablePath>", recorded);

                device.Configuration.ConsoleName = "Renamed";
                Assert.Equal(RecordResult.Success, RecordTests.Record(new RecordConfigurationToNextGenerationDeviceNetworkIO(), device, device.IPAddress));
                ConfigurableDevice again = RecordTests.Discovered(Device.Type.Onyx6432, "127.0.0.71", "5.4.0.12");
                Assert.Equal(RecordResult.Success, RecordTests.Read(again, "admin", "admin"));
                Assert.Equal("Renamed", again.Name);
            }
        }

        /// <summary>
        /// A console that a query lists shows no pages in the main window until it is read: its
        /// pages read the configuration.
        /// </summary>
        [Fact]
        public void UnreadConsoleShowsNoPagesInTheMainWindow()
        {
            using (new StandIn("Onyx248:Desk@127.0.0.73"))
            using (Main main = new Main())
            {
                main.Show();
                main.DeviceDetector.MulticastEP = null;
                main.DeviceDetector.RunQuery(new List<IPEndPoint> { DiscoveryTests.Target("127.0.0.73") }, new uint[0]);
                ConfigurableDevice device = (ConfigurableDevice)main.DeviceListView.SelectedItems.Cast<ListViewItem>().Single().Tag;
                Control panel = Find(main, "configurationPanel");
                Assert.Empty(panel.Controls);

                Assert.Equal(RecordResult.Success, RecordTests.Read(device, "admin", "admin"));
                main.DeviceListView.SelectedItems.Clear();
                main.DeviceListView.Items[0].Selected = true;
                Assert.Same(device.ConfigurationTabControl, panel.Controls.Cast<Control>().Single());
            }
        }

        /// <summary>
        /// The pages' console commands reach the stand-in: Identify is logged, a log download shows
        /// the stand-in's log, and a capability request is refused and said so.
        /// </summary>
        [Fact]
        public void ConsoleCommandsOfThePagesReachTheConsole()
        {
            using (StandIn standIn = new StandIn("SP2:Ramp@127.0.0.72"))
            using (Form form = new Form())
            {
                ConfigurableDevice device = RecordTests.Discovered(Device.Type.SP2, "127.0.0.72", "5.4.0.12");
                Assert.Equal(RecordResult.Success, RecordTests.Read(device, "admin", "admin"));
                TabControl tabs = device.ConfigurationTabControl;
                form.Controls.Add(tabs);
                form.Show();

                Raise(Find(tabs, "identifyButton"), "OnClick");
                Assert.True(RecordTests.Printed(standIn, 1, line => line == "Ramp: IdentifyRequest by 'admin'"));

                Raise(Find(tabs, "downloadButton"), "OnClick");
                WaitFor(() => Find(tabs, "logTextBox").Text.Contains("Ramp"));
                Assert.Contains("Ramp: CAS log", Find(tabs, "logTextBox").Text);

                BlockingCollection<string> feedback = new BlockingCollection<string>();
                ((LicensingSetupGUI)Find(tabs, "_licensing")).GenerateCapabilityRequestButtonPressed(new[] { new string('A', 41) }, feedback.Add, null);
                string line;
                while (feedback.TryTake(out line, 5000) && !line.StartsWith("Error"))
                {
                }
                Assert.StartsWith("Error: Device reported error", line);
            }
        }
    }
}
