/*
 * Exercises the VU-meter path for IP224 multicast audio. Send pushes TonePackets packets to a
 * group and port, and VUsocketUDP receives them, raising a power update per packet and a
 * vocoder-type change. Vocoder.GetPower turns a single packet into a power value. The tests check
 * that each vocoder type is reported and a louder tone gives more power, that short and signalling
 * packets give the floor, and that the IP224 VU Meter tab runs sockets only while it is selected.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using System_Manager;
using Xunit;
using VocoderType = System_Manager.IP224MulticastSetup.VocoderType;

namespace SystemManager.Tests
{
    /// <summary>
    /// The IP-224's VU meters, on multicast audio streams of the device stand-in's packets sent to
    /// groups 239.224.200.x and 239.224.201.x.
    /// </summary>
    public class VuMeterTests
    {
        /// <summary>
        /// Packets sent per tone. Power waits for exactly this many power updates, so every packet
        /// must produce one.
        /// </summary>
        private const int Packets = 25;

        private static void Send(IPEndPoint stream, TonePackets tone)
        {
            using (UdpClient sender = new UdpClient())
            {
                for (int i = 0; i < Packets; i++)
                {
                    byte[] packet = tone.Next();
                    sender.Send(packet, packet.Length, stream);
                    // The 2 ms pause spreads the 25 packets over at least about 50 ms instead of
                    // sending them in one burst.
                    Thread.Sleep(2);
                }
            }
        }

        /// <summary>
        /// The power that a socket reports for the last of the packets of a tone at levelDb, and
        /// the vocoder type that it reported.
        /// </summary>
        private static short Power(IPEndPoint stream, VocoderType type, double levelDb, out VocoderType reported)
        {
            // The callbacks can run off the test thread, so powers is a BlockingCollection and the
            // test takes from it with a timeout.
            BlockingCollection<short> powers = new BlockingCollection<short>();
            // Starts at Invalid, so a socket that never reports a type hands back Invalid.
            VocoderType changedTo = VocoderType.Invalid;
            VUsocketUDP socket = new VUsocketUDP { MulticastIP = stream.Address, Port = (ushort)stream.Port };
            socket.OnReceivedPowerUpdate = (sender, power) => powers.Add(power);
            socket.OnReceivedVocoderTypeChanged = (sender, vocoderType) => changedTo = vocoderType;
            // Start and BeginReceive both come before Send so the first packets are not missed.
            // The finally block closes the socket even when a packet goes unreported.
            socket.SocketStart();
            socket.SocketBeginReceive();
            try
            {
                Send(stream, new TonePackets(type, levelDb));
                short last = 0;
                // Takes one power per packet, waiting up to 2 seconds for each. The value kept is
                // the last packet's power, after the tone has run for all 25 packets.
                for (int i = 0; i < Packets; i++)
                    Assert.True(powers.TryTake(out last, 2000), "packet " + i + " was not reported");
                reported = changedTo;
                return last;
            }
            finally
            {
                socket.SocketClose();
            }
        }

        [Theory]
        [InlineData(VocoderType.CYVAVEX32K)]
        [InlineData(VocoderType.G72616K)]
        [InlineData(VocoderType.G72632K)]
        [InlineData(VocoderType.G71164K)]
        public void SocketReportsTheVocoderTypeAndAHigherPowerForALouderTone(VocoderType type)
        {
            // Each vocoder type gets its own port, 6100 plus its enum value, so the four cases
            // never share a stream.
            IPEndPoint stream = new IPEndPoint(IPAddress.Parse("239.224.200.1"), 6100 + (int)type);
            VocoderType reported;
            short quiet = Power(stream, type, -30, out reported);
            Assert.Equal(type, reported);
            short loud = Power(stream, type, -10, out reported);
            // Raising the tone by 20 dB, from -30 to -10, must raise the reported power by at
            // least 15.
            Assert.True(loud >= quiet + 15, "power at -30 dB " + quiet + ", at -10 dB " + loud);
        }

        /// <summary>
        /// A signalling packet whose code is not 111 and a packet shorter than 52 bytes give the
        /// floor, -37; a signalling packet of code 111 is decoded.
        /// </summary>
        [Fact]
        public void SignallingAndShortPacketsGiveTheFloor()
        {
            byte[] packet = new TonePackets(VocoderType.G71164K, -10).Next();
            Vocoder vocoder = new Vocoder();
            VocoderType type;

            // 51 bytes is one short of the 52-byte minimum, so -37 comes back whatever the
            // content.
            Assert.Equal(-37, vocoder.GetPower(packet.Take(51).ToArray(), 51, out type));
            // Byte 2 with its top bit set carries the signalling code in its low bits. Code 5
            // gives the floor and type Invalid; code 111 is decoded and reports G71164K.
            packet[2] = 0x80 | 5;
            Assert.Equal(-37, vocoder.GetPower(packet, packet.Length, out type));
            Assert.Equal(VocoderType.Invalid, type);
            packet[2] = 0x80 | 111;
            Assert.True(vocoder.GetPower(packet, packet.Length, out type) > -37);
            Assert.Equal(VocoderType.G71164K, type);
        }

        /// <summary>
        /// The VU Meter tab of an IP-224 listens to the streams of its configuration's lines while
        /// it is shown: line 1 RX shows its address, vocoder (its box not cut off) and a level;
        /// leaving the tab closes the sockets.
        /// </summary>
        [Fact]
        public void VuMeterTabListensToTheLinesWhileItIsShown()
        {
            IP224SerializedSettings settings = IP224SerializedSettings.Deserialize(IP224FileTests.MakeConfiguration());
            settings.Multicast.Lines = Enumerable.Range(0, 2).Select(line => new IP224SerializedMulticastLineSetup
            {
                RXMulticast = "239.224.201." + (2 * line + 1), RXPort = (ushort)(6201 + 2 * line),
                TXMulticast = "239.224.201." + (2 * line + 2), TXPort = (ushort)(6202 + 2 * line)
            }).ToArray();
            IP224 device = new IP224();
            device.LoadConfiguration(settings.Serialize(true));
            device.InitializeGUI(new IP224AccountPermissions("admin", "", true));
            TabControl tabs = device.ConfigurationTabControl;
            IP224VuMeterGUI meters = (IP224VuMeterGUI)tabs.TabPages[1].Controls[0];
            // The sockets are read from the private _vuSocket field by reflection, so renaming
            // that field breaks this test.
            VUsocketUDP[] sockets = (VUsocketUDP[])typeof(IP224VuMeterGUI)
                .GetField("_vuSocket", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(meters);
            VuMeterHalfLineGUI line1Rx = ((VuMeterLineGUI)meters.Controls.Find("_vuMeterLineGUI1", false).Single()).Rx;

            using (Form form = new Form())
            {
                form.Controls.Add(tabs);
                form.Show();
                // No socket runs while tab 0 is shown, and selecting tab 1 must start all of them.
                Assert.DoesNotContain(sockets, socket => socket.SocketStarted);
                tabs.SelectedIndex = 1;
                Assert.All(sockets, socket => Assert.True(socket.SocketStarted));

                Send(new IPEndPoint(IPAddress.Parse("239.224.201.1"), 6201), new TonePackets(VocoderType.G72632K, -10));
                ADHB4FileTests.WaitFor(() => line1Rx.Vocoder == "G.726 32K" && line1Rx.Bar.Value != 0);
                Assert.Equal("G.726 32K", line1Rx.Vocoder);
                Assert.True(line1Rx.Bar.Value > 20, "bar " + line1Rx.Bar.Value);
                Assert.Equal("239.224.201.1", line1Rx.Ip);
                Control vocoderBox = line1Rx.Controls.Find("vocoderTypeTextBox", true).Single();
                // The vocoder box's right edge must lie inside its parent's client area, so its
                // text is not cut off.
                Assert.True(vocoderBox.Right <= vocoderBox.Parent.ClientSize.Width, "vocoder box cut off at " + vocoderBox.Parent.ClientSize.Width);

                // Going back to tab 0 must stop every socket.
                tabs.SelectedIndex = 0;
                Assert.DoesNotContain(sockets, socket => socket.SocketStarted);
            }
        }
    }
}
