using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    /// <summary>
    /// The discovery tests bind UDP 7636 (DeviceDetector.DefaultReceivePort) and the stand-in's
    /// 127.0.0.4x:7635, so they run alone.
    /// </summary>
    [CollectionDefinition("Discovery", DisableParallelization = true)]
    public class DiscoveryCollection { }

    /// <summary>
    /// The device stand-in (stubs/DeviceStandIn) run as a process of its own; Dispose kills it.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Standard output is read on background tasks, first up to the "ready" line and then to
        /// the end.
        /// </summary>
        private readonly Process _process;
        /// <summary>
        /// Filled by the background reader and read through Output on the test thread, so every
        /// access takes the lock.
        /// </summary>
        private readonly List<string> _output = new List<string>();

        /// <summary>
        /// The lines that the stand-in printed after "ready"
        /// </summary>
        public string[] Output
        {
            get { lock (_output) return _output.ToArray(); }
        }

        public StandIn(params string[] devices)
        {
            string testDirectory = Path.GetDirectoryName(typeof(StandIn).Assembly.Location);
            // Four levels up from the test assembly's folder, then the Release net48 build of the
            // DeviceStandIn project.
            string exe = Path.GetFullPath(Path.Combine(testDirectory, "..", "..", "..", "..",
                "stubs", "DeviceStandIn", "bin", "Release", "net48", "DeviceStandIn.exe"));
            string arguments = "--seconds 60 " + string.Join(" ", devices);
            // Under Mono the exe is run through the mono command, with its path quoted as the
            // first argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Redirecting standard output and error requires UseShellExecute to be false.
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _process = Process.Start(start);
            // Reads lines until "ready" or the end of output; the result is null if the process
            // exits first.
            System.Threading.Tasks.Task<string> ready = System.Threading.Tasks.Task.Run(() =>
            {
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null && line != "ready") { }
                return line;
            });
            // Waits at most 20 seconds; on a timeout the || stops before Result, which would
            // otherwise block. On failure the process is killed and its error output goes into the
            // exception message.
            if (!ready.Wait(20000) || ready.Result != "ready")
            {
                if (!_process.HasExited)
                    _process.Kill();
                string error = _process.StandardError.ReadToEnd();
                Dispose();
                throw new InvalidOperationException("the stand-in did not start: " + error);
            }
            // Keeps draining standard output for the life of the process, so the lines printed
            // after "ready" end up in Output.
            System.Threading.Tasks.Task.Run(() =>
            {
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null)
                {
                    lock (_output) _output.Add(line);
                }
            });
        }

        public void Dispose()
        {
            // Only a running process is killed, and the wait of up to five seconds lets it end
            // before its handle is released.
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            _process.Dispose();
        }
    }

    [Collection("Discovery")]
    public class DiscoveryTests
    {
        internal static IPEndPoint Target(string address)
        {
            // 7635 is the port that the StandIn process answers on.
            return new IPEndPoint(IPAddress.Parse(address), 7635);
        }

        private static string[] Rows(Main main)
        {
            // Each row becomes "type|name|address", taken from the first three columns of the
            // list.
            return main.DeviceListView.Items.Cast<ListViewItem>()
                .Select(item => item.SubItems[0].Text + "|" + item.SubItems[1].Text + "|" + item.SubItems[2].Text)
                .ToArray();
        }

        [Fact]
        public void RefreshFillsTheMainWindowListSortedByAddress()
        {
            using (new StandIn("Table:Freq@127.0.0.42", "NEO10:Lobby@127.0.0.41"))
            using (Main main = new Main())
            {
                main.Show();
                // With no multicast endpoint, only the two given targets are queried.
                main.DeviceDetector.MulticastEP = null;
                SerializableIPEndPointList targets = new SerializableIPEndPointList { Target("127.0.0.42"), Target("127.0.0.41") };

                // The targets are given .42 first, yet the rows come back .41 first, because the
                // list sorts by address.
                main.RefreshDevices(new DeviceDetectorParameters(targets, new SerializableNumberList()));
                // The query runs on its own thread and hands devices to this one; it ends (and
                // frees UDP 7636) after DeviceDetector.AnswerWaitTime.
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < DeviceDetector.AnswerWaitTime + 1000)
                {
                    // Pumps the message loop so that devices handed over by the query thread are
                    // added to the list.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                // Each type shows its display name: NEO10 as "NEO-10" and TableDevice as
                // "Frequency Table".
                Assert.Equal(new[] { "NEO-10|Lobby|127.0.0.41", "Frequency Table|Freq|127.0.0.42" }, Rows(main));
                Assert.IsType<NEO10>(main.DeviceListView.Items[0].Tag);
                Assert.IsType<TableDevice>(main.DeviceListView.Items[1].Tag);
                // "1.00" is the firmware version that the StandIn process reports.
                Assert.Equal("1.00", ((Device)main.DeviceListView.Items[0].Tag).FirmwareVersion);
            }
        }

        [Fact]
        public void AnswerOfAnUnknownTypeIsDroppedAndTheNextQueryReplacesTheList()
        {
            // Type 99 is not a known device type, so its answer is dropped and RunQuery counts
            // only one device.
            using (new StandIn("NetworkRecorder:Rec@127.0.0.41", "99:Bogus@127.0.0.43"))
            using (Main main = new Main())
            {
                main.DeviceDetector.MulticastEP = null;
                List<IPEndPoint> targets = new List<IPEndPoint> { Target("127.0.0.41"), Target("127.0.0.43") };

                // Also sent from an extra receive port: the device answers both, and is listed once.
                Assert.Equal(1, main.DeviceDetector.RunQuery(targets, new uint[] { 7637 }));
                Assert.Equal(new[] { "Net Rec|Rec|127.0.0.41" }, Rows(main));
                Assert.IsType<NetworkRecorder>(main.DeviceListView.Items[0].Tag);

                // A second query without the extra port still leaves one row, because it replaces
                // the list instead of adding to it.
                Assert.Equal(1, main.DeviceDetector.RunQuery(targets, new uint[0]));
                Assert.Single(Rows(main));
            }
        }

        [Fact]
        public void QueryTargetDialogRefusesAnyAddressPortZeroPortsAbove65535AndDuplicates()
        {
            // Starts from empty saved lists so that the dialog's initial contents are known.
            ResetQuerySettings();
            using (DeviceQueryTargetDialog dialog = new DeviceQueryTargetDialog(null))
            {
                dialog.Show();
                // Find with true also searches nested containers, and each name must exist or the
                // [0] index throws.
                IPTextBox ip = (IPTextBox)dialog.Controls.Find("manualIPTextBox", true)[0];
                PortTextBox port = (PortTextBox)dialog.Controls.Find("manualEntryPortTextBox", true)[0];
                PortTextBox rxPort = (PortTextBox)dialog.Controls.Find("_rxPortTextBox", true)[0];
                Button addTarget = (Button)dialog.Controls.Find("addManualEPButton", true)[0];
                Button addRxPort = (Button)dialog.Controls.Find("_addRxPortButton", true)[0];
                ListView targets = (ListView)dialog.Controls.Find("_deviceQueryTargetListView", true)[0];
                ListView rxPorts = (ListView)dialog.Controls.Find("_receivePortListListView", true)[0];

                ip.Text = "0.0.0.0"; port.Text = "7635";
                Assert.Equal("Invalid IP", ClickAndCloseMessageBox(addTarget));
                ip.Text = "127.0.0.41"; port.Text = "0";
                Assert.Equal("Invalid Port", ClickAndCloseMessageBox(addTarget));
                port.Text = "70000";
                Assert.Equal("Invalid Port", ClickAndCloseMessageBox(addTarget));
                port.Text = "7635";
                // A null caption means no box was shown, so the target was added.
                Assert.Null(ClickAndCloseMessageBox(addTarget));
                Assert.Equal("Query Target Exists", ClickAndCloseMessageBox(addTarget));
                ip.Text = "233.15.18.22";
                Assert.Equal("Query Target Exists", ClickAndCloseMessageBox(addTarget));
                Assert.Equal(2, targets.Items.Count);

                // The receive port list already holds 7636, the default receive port, as its only
                // entry.
                rxPort.Text = "0";
                Assert.Equal("Invalid Port", ClickAndCloseMessageBox(addRxPort));
                rxPort.Text = "70000";
                Assert.Equal("Invalid Port", ClickAndCloseMessageBox(addRxPort));
                rxPort.Text = "7636";
                Assert.Equal("Receive port Exists", ClickAndCloseMessageBox(addRxPort));
                Assert.Single(rxPorts.Items);
            }
        }

        [Fact]
        public void QueryListsStartEmptyAndArePersisted()
        {
            ResetQuerySettings();
            System_Manager.Properties.Settings settings = System_Manager.Properties.Settings.Default;
            // After a reset both lists are empty.
            Assert.Empty(settings.DeviceQueryEndpointList);
            Assert.Empty(settings.DeviceQueryReceivePortList);

            settings.DeviceQueryEndpointList = new SerializableIPEndPointList { Target("127.0.0.41") };
            settings.DeviceQueryReceivePortList = new SerializableNumberList { 7637 };
            // Save and Reload round-trip the lists through the stored user settings, so the
            // serializable list types must read back equal.
            settings.Save();
            settings.Reload();
            Assert.Equal(new[] { Target("127.0.0.41") }, settings.DeviceQueryEndpointList);
            Assert.Equal(new uint[] { 7637 }, settings.DeviceQueryReceivePortList);
            // Defaults of other settings: 5000 and 60 for the two timeouts, and an empty interface
            // name.
            Assert.Equal(5000u, settings.DeviceConfigurationTimeout);
            Assert.Equal(60, settings.DeviceFirmwareTimeout);
            Assert.Equal("", settings.NetworkInterface);
            // Reset again so that the saved lists are empty for later tests and later runs.
            ResetQuerySettings();
        }

        private static void ResetQuerySettings()
        {
            // Replaces both lists with new empty ones and saves, because the settings persist
            // across runs.
            System_Manager.Properties.Settings.Default.DeviceQueryEndpointList = new SerializableIPEndPointList();
            System_Manager.Properties.Settings.Default.DeviceQueryReceivePortList = new SerializableNumberList();
            System_Manager.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Clicks the button and closes the message box that it shows; returns the box's caption,
        /// or null when it showed none.
        /// </summary>
        private static string ClickAndCloseMessageBox(Button button)
        {
            return CloseMessageBoxShownBy(button.PerformClick);
        }

        /// <summary>
        /// Runs the action and closes the modal box that it shows; returns the box's caption, or
        /// null when it showed none.
        /// </summary>
        internal static string CloseMessageBoxShownBy(Action action)
        {
            string caption = null;
            // A Forms timer ticks through this thread's message loop, which a modal form keeps
            // running while it is open, so the tick can close the form before action returns.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // ToArray takes a snapshot, because closing a form changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.Modal)
                        {
                            // If several modal forms appear, the caption of the last one closed is
                            // returned.
                            caption = form.Text;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
                // If the action shows no modal form, the ticks find nothing to close and caption
                // stays null.
                timer.Stop();
            }
            return caption;
        }
    }
}
