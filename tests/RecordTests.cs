/*
 * Drives the configuration read and record paths end to end against StandIn instances set up with
 * type:name@address strings. A typical test builds a device with Discovered and reads it with
 * Read, which also loads the answer into the device. It then changes the console name, records
 * with the old-handshake or next-generation recorder through Record, and reads a fresh device
 * object to see the change. Other tests cover wrong passwords, mismatched device types, a failed
 * TLS handshake, handshake field truncation and the firmware rule for TLS. Tests in the Discovery
 * collection run one at a time, which matters because the adapter setting they change is global.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System_Manager;
using Xunit;
using RecordResult = System_Manager.RecordConfigurationNetworkIO.RecordResult;

namespace SystemManager.Tests
{
    /// <summary>
    /// Read, record and read again against the device stand-in (127.0.0.5x), through the read
    /// class, LoadFromDevice and the record classes. The client binds to an Up Ethernet adapter
    /// found at run time; it reaches the stand-in's loopback addresses from that adapter's address.
    /// </summary>
    [Collection("Discovery")]
    public class RecordTests : IDisposable
    {
        /// <summary>
        /// Value of the global NetworkInterface setting before this class changed it; Dispose
        /// writes it back so the change does not outlive the test.
        /// </summary>
        private readonly string _savedNetworkInterface;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test runs with the adapter setting
        /// replaced and gets it restored in Dispose.
        /// </summary>
        public RecordTests()
        {
            _savedNetworkInterface = System_Manager.Properties.Settings.Default.NetworkInterface;
            System_Manager.Properties.Settings.Default.NetworkInterface = UpEthernetAdapter();
        }

        public void Dispose()
        {
            System_Manager.Properties.Settings.Default.NetworkInterface = _savedNetworkInterface;
        }

        /// <summary>
        /// Returns the Description of the first adapter in enumeration order that is Ethernet, Up
        /// and has at least one IPv4 unicast address; that description is what goes into the
        /// NetworkInterface setting. With no such adapter, every test in the class fails in the
        /// constructor with InvalidOperationException.
        /// </summary>
        internal static string UpEthernetAdapter()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                    adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    return adapter.Description;
                }
            }
            throw new InvalidOperationException("no Up Ethernet adapter with an IPv4 address on this machine");
        }

        /// <summary>
        /// A device as discovery lists it: type, address, and the firmware version it announces.
        /// </summary>
        internal static ConfigurableDevice Discovered(Device.Type type, string address, string firmwareVersion)
        {
            // The cast assumes every type passed here creates a ConfigurableDevice. Source holds
            // the address as text, and the NEO10 test expects it unchanged after a read.
            ConfigurableDevice device = (ConfigurableDevice)DeviceDetector.CreateDevice(type);
            device.IPAddress = IPAddress.Parse(address);
            device.Source = address;
            device.FirmwareVersion = firmwareVersion;
            return device;
        }

        internal static RecordResult Read(ConfigurableDevice device, string userName, string password)
        {
            // Uses a fresh reader on every call. Only on Success is the reader's configuration
            // loaded into the device, and that load must itself succeed. On any other result,
            // StatusText is written to the console and the result is returned for the caller to
            // assert.
            ReadConfigurationFromDeviceNetworkIO reader = new ReadConfigurationFromDeviceNetworkIO();
            RecordResult result = reader.ReadConfigurationFromDevice(device, device.IPAddress, userName, password);
            if (result == RecordResult.Success)
                Assert.True(device.LoadFromDevice(device.IPAddress, reader.Configuration, userName, password));
            else
                Console.WriteLine("read " + device.IPAddress + ": " + reader.StatusText);
            return result;
        }

        /// <summary>
        /// Records device's configuration with AutoContinue; a dialog that shows a failure is
        /// closed with its Cancel button once the failure is complete.
        /// </summary>
        internal static RecordResult Record(RecordConfigurationNetworkIO recorder, ConfigurableDevice device, IPAddress destination)
        {
            // The credentials are always admin/admin here, unlike Read, which takes them as
            // arguments; RecordIPConfiguration makes the record include the IP settings as well.
            ConfigNetworkIORecordParameters parameters = new ConfigNetworkIORecordParameters
            {
                DestinationIP = destination, SourceDevice = device, Username = "admin", Password = "admin",
                RecordIPConfiguration = true, AutoContinue = true
            };
            RecordResult result;
            // A WinForms timer raises Tick on this thread's message loop, so it only fires while
            // RecordConfigurationToDevice is pumping messages, for example while its dialog is
            // open; it polls every 100 ms.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Counts ticks on which a dialog showed a Failure status with an enabled Cancel
                // button. Cancel is clicked only from the second such tick, so the failure must
                // still be there one poll later before the dialog is closed.
                int failureSeen = 0;
                timer.Tick += delegate
                {
                    foreach (WaitingDialog dialog in Application.OpenForms.OfType<WaitingDialog>().ToArray())
                    {
                        // Find with searchChildren set to true looks through nested controls; the
                        // [0] index throws if a WaitingDialog has no control with that name.
                        Control status = dialog.Controls.Find("statusLabel", true)[0];
                        Button cancel = (Button)dialog.Controls.Find("cancelButton", true)[0];
                        // Because of short-circuit order, failureSeen only grows when the status
                        // starts with Failure and Cancel is enabled. Example: ticks at 300 ms and
                        // 400 ms that both see a failure give counts 1 and 2, and the click
                        // happens at 400 ms.
                        if (status.Text.StartsWith("Failure") && cancel.Enabled && ++failureSeen > 1)
                            cancel.PerformClick();
                    }
                };
                timer.Start();
                result = recorder.RecordConfigurationToDevice(parameters);
            }
            // The next-generation recorder shows the device's last answer after the dialog closed.
            Stopwatch clock = Stopwatch.StartNew();
            // Calling DoEvents every 20 ms for half a second lets that late update and any other
            // queued UI work run before the caller asserts, rather than spilling into the next
            // test.
            while (clock.ElapsedMilliseconds < 500)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return result;
        }

        /// <summary>
        /// Whether the stand-in printed count lines that match, waiting a little for them
        /// </summary>
        internal static bool Printed(StandIn standIn, int count, Func<string, bool> match)
        {
            // Polls every 20 ms for up to 3 seconds because the StandIn's output can lag behind
            // the client's result. The count is taken once more at the end, so a line that arrives
            // right at the deadline still counts.
            Stopwatch clock = Stopwatch.StartNew();
            while (standIn.Output.Count(match) < count && clock.ElapsedMilliseconds < 3000)
                Thread.Sleep(20);
            return standIn.Output.Count(match) >= count;
        }

        [Fact]
        public void NEO10IsReadRecordedWithTheOldHandshakeAndReadAgain()
        {
            using (new StandIn("NEO10:Lobby@127.0.0.51"))
            {
                // A NEO10 at firmware 1.00 is recorded with the old-device recorder; the read must
                // keep the discovered firmware version and Source unchanged.
                ConfigurableDevice device = Discovered(Device.Type.NEO10, "127.0.0.51", "1.00");
                Assert.Equal(RecordResult.Success, Read(device, "admin", "admin"));
                Assert.Equal("Lobby", device.Name);
                Assert.Equal("1.00", device.FirmwareVersion);
                Assert.Equal("127.0.0.51", device.Source);
                Assert.IsType<NEO10AccountPermissions>(device.CurrentLoginPermissions);

                // Only the console name changes. The read that follows uses a new device object,
                // so the new name can only have come from the device.
                device.Configuration.ConsoleName = "Renamed";
                Assert.Equal(RecordResult.Success, Record(new RecordConfigurationToOldDeviceNetworkIO(), device, device.IPAddress));

                ConfigurableDevice again = Discovered(Device.Type.NEO10, "127.0.0.51", "1.00");
                Assert.Equal(RecordResult.Success, Read(again, "admin", "admin"));
                Assert.Equal("Renamed", again.Name);
            }
        }

        [Fact]
        public void IP224IsReadAndRecordedOverTlsAndReadAgain()
        {
            using (StandIn standIn = new StandIn("IP224:Gateway@127.0.0.52"))
            {
                // An IP224 at firmware 2.00 goes through the next-generation recorder, and the
                // StandIn's printed lines confirm that the reads and the record used TLS.
                ConfigurableDevice device = Discovered(Device.Type.IP224, "127.0.0.52", "2.00");
                Assert.Equal(RecordResult.Success, Read(device, "admin", "admin"));
                Assert.Equal("Gateway", device.Name);
                Assert.IsType<IP224AccountPermissions>(device.CurrentLoginPermissions);

                device.Configuration.ConsoleName = "Renamed";
                Assert.Equal(RecordResult.Success,
                             Record(new RecordConfigurationToNextGenerationDeviceNetworkIO(), device, device.IPAddress));

                ConfigurableDevice again = Discovered(Device.Type.IP224, "127.0.0.52", "2.00");
                Assert.Equal(RecordResult.Success, Read(again, "admin", "admin"));
                Assert.Equal("Renamed", again.Name);
                // Expects one record line carrying the device name, the user and a Success ending,
                // and at least two read lines: the read before the record and the read after it.
                Assert.True(Printed(standIn, 1, line => line.StartsWith("Gateway: record over TLS by 'admin'") && line.EndsWith(": Success")));
                Assert.True(Printed(standIn, 2, line => line.Contains(": read over TLS by 'admin'")));
            }
        }

        [Theory]
        [InlineData(Device.Type.C6200, "1.00", "127.0.0.61")]
        [InlineData(Device.Type.IP223, "1.00", "127.0.0.62")]
        [InlineData(Device.Type.ADHB4, "2.00", "127.0.0.63")]
        [InlineData(Device.Type.ADHB4Gen2, "2.00", "127.0.0.64")]
        public void EveryTypeIsReadAndOpensItsPages(Device.Type type, string firmwareVersion, string address)
        {
            // Each type gets its own address so StandIns never share one. The read must give the
            // name from the StandIn string, the discovered firmware version and some permissions
            // object.
            using (new StandIn(type + ":Unit@" + address))
            {
                ConfigurableDevice device = Discovered(type, address, firmwareVersion);
                Assert.Equal(RecordResult.Success, Read(device, "admin", "admin"));
                Assert.Equal("Unit", device.Name);
                Assert.Equal(firmwareVersion, device.FirmwareVersion);
                Assert.NotNull(device.CurrentLoginPermissions);
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // Both generations are checked with a wrong password. For the NEO10 the exact status
            // text and a null Configuration show that nothing is kept from a refused read.
            using (new StandIn("NEO10:Lobby@127.0.0.54", "IP224:Gateway@127.0.0.55"))
            {
                ReadConfigurationFromDeviceNetworkIO reader = new ReadConfigurationFromDeviceNetworkIO();
                ConfigurableDevice neo10 = Discovered(Device.Type.NEO10, "127.0.0.54", "1.00");
                Assert.Equal(RecordResult.InvalidCredentials, reader.ReadConfigurationFromDevice(neo10, neo10.IPAddress, "admin", "wrong"));
                Assert.Equal("Failure:  Invalid user name or password.", reader.StatusText);
                Assert.Null(reader.Configuration);
                // The image's user account has no password: it does not log in.
                Assert.Equal(RecordResult.InvalidCredentials, reader.ReadConfigurationFromDevice(neo10, neo10.IPAddress, "user", ""));

                ConfigurableDevice ip224 = Discovered(Device.Type.IP224, "127.0.0.55", "2.00");
                Assert.Equal(RecordResult.InvalidCredentials, reader.ReadConfigurationFromDevice(ip224, ip224.IPAddress, "admin", "wrong"));
            }
        }

        [Fact]
        public void DeviceOfAnotherTypeIsRefused()
        {
            using (new StandIn("NEO10:Lobby@127.0.0.56", "IP224:Gateway@127.0.0.57"))
            {
                ConfigurableDevice neo10 = Discovered(Device.Type.NEO10, "127.0.0.56", "1.00");
                ConfigurableDevice ip224 = Discovered(Device.Type.IP224, "127.0.0.57", "2.00");
                ReadConfigurationFromDeviceNetworkIO reader = new ReadConfigurationFromDeviceNetworkIO();
                // The NEO10 object is pointed at the IP224's address, so the read is refused with
                // DeviceTypesDoNotMatch even though the credentials are right.
                Assert.Equal(RecordResult.DeviceTypesDoNotMatch, reader.ReadConfigurationFromDevice(neo10, ip224.IPAddress, "admin", "admin"));

                // Both devices are read first so each holds a configuration to record. Then each
                // recorder is aimed at the other type's address and must refuse.
                Assert.Equal(RecordResult.Success, Read(neo10, "admin", "admin"));
                Assert.Equal(RecordResult.Success, Read(ip224, "admin", "admin"));
                Assert.Equal(RecordResult.DeviceTypesDoNotMatch,
                             Record(new RecordConfigurationToOldDeviceNetworkIO(), neo10, ip224.IPAddress));
                Assert.Equal(RecordResult.DeviceTypesDoNotMatch,
                             Record(new RecordConfigurationToNextGenerationDeviceNetworkIO(), ip224, neo10.IPAddress));
            }
        }

        /// <summary>
        /// A device whose TLS handshake fails (it resets the connection) ends the record with a
        /// connection error; no request follows without TLS.
        /// </summary>
        [Fact]
        public void FailedTlsHandshakeEndsTheRecordWithAConnectionError()
        {
            // A plain TcpListener on the device port plays a device that accepts the connection
            // but never completes TLS.
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.59"), RecordConfigurationNetworkIO.DevicePortNumber);
            listener.Start();
            try
            {
                System.Threading.Tasks.Task device = System.Threading.Tasks.Task.Run(() =>
                {
                    using (Socket socket = listener.AcceptSocket())
                    {
                        // Reads whatever the client sends first. A linger of zero then makes
                        // disposing the socket send a reset instead of a normal close.
                        socket.Receive(new byte[4096]);
                        socket.LingerState = new LingerOption(true, 0);
                    }
                });
                ConfigurableDevice ip224 = Discovered(Device.Type.IP224, "127.0.0.59", "2.00");
                // No read happens in this test, so the configuration comes from
                // IP224FileTests.MakeConfiguration to give the recorder something to send.
                ip224.LoadConfiguration(IP224FileTests.MakeConfiguration());
                Assert.Equal(RecordResult.ConnectionError, Record(new RecordConfigurationToNextGenerationDeviceNetworkIO(), ip224, ip224.IPAddress));
                // The accept task must end within 5 seconds, which shows the client did connect.
                // The finally block stops the listener even when an assertion fails.
                Assert.True(device.Wait(5000));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void LongUserNameAndPasswordAreCutToTheirHandshakeFields()
        {
            // A 20-character user name is cut to 16. Bytes 2 to 21 read sixteen u's, then pw, then
            // two NULs, so the user field starts at offset 2 and the password at offset 18.
            byte[] data = new RecordConfigurationHandshake(RecordConfigurationHandshake.Command.SendRequestToReceiveInformation,
                                                           Device.Type.NEO10, new string('u', 20), "pw", true).Data;
            Assert.Equal(new string('u', 16) + "pw\0\0", System.Text.Encoding.ASCII.GetString(data, 2, 20));
            data = new RecordConfigurationHandshake(RecordConfigurationHandshake.Command.SendRequestToReceiveInformation,
                                                    Device.Type.NEO10, "admin", new string('p', 21), false).Data;
            // The array length is fixed whatever the input lengths: a 21-character password keeps
            // 18 characters at offsets 18 to 35, and byte 36 holds the character '0'.
            Assert.Equal(RecordConfigurationHandshake.Length, data.Length);
            Assert.Equal(new string('p', 18) + "0", System.Text.Encoding.ASCII.GetString(data, 18, 19));
        }

        [Fact]
        public void TlsIsForNextGenerationFirmwareFromVersion2()
        {
            // TLS support depends on both type and version: an IP224 at 2.07 has it, while 1.9.3,
            // an empty version, and a NEO10 even at 4.00 do not.
            ConfigurableDevice ip224 = Discovered(Device.Type.IP224, "127.0.0.58", "2.07");
            Assert.True(DeviceVersion.IsFeatureSupported(ip224, DeviceVersion.VersionedFeature.SSLEncryptedConfiguration));
            ip224.FirmwareVersion = "1.9.3";
            Assert.False(DeviceVersion.IsFeatureSupported(ip224, DeviceVersion.VersionedFeature.SSLEncryptedConfiguration));
            ip224.FirmwareVersion = "";
            Assert.False(DeviceVersion.IsFeatureSupported(ip224, DeviceVersion.VersionedFeature.SSLEncryptedConfiguration));
            ConfigurableDevice neo10 = Discovered(Device.Type.NEO10, "127.0.0.58", "4.00");
            Assert.False(DeviceVersion.IsFeatureSupported(neo10, DeviceVersion.VersionedFeature.SSLEncryptedConfiguration));
        }
    }
}
