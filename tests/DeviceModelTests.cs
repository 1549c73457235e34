/*
 * Unit tests for the configuration model: the GeneralUtility accessors that read and write
 * big-endian, fixed-width and bit-masked fields in byte images, loading and editing of a NEO10
 * image, NumberBox's culture-independent decimal text, and the device list's sort order by
 * address.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class DeviceModelTests
    {
        [Fact]
        public void ConfigurationFieldsAreBigEndianFixedLengthAndMasked()
        {
            byte[] data = new byte[16];

            // Big-endian: 0x1234 at offset 0 gives bytes 12 34, and 0xA1B2C3D4 at offset 2 gives
            // A1 B2 C3 D4 in bytes 2 to 5.
            GeneralUtility.SetUShort(data, 0, 0x1234);
            GeneralUtility.SetUInt(data, 2, 0xA1B2C3D4);
            Assert.Equal(new byte[] { 0x12, 0x34, 0xA1, 0xB2, 0xC3, 0xD4 }, data.Skip(0).Take(6).ToArray());
            Assert.Equal(0xA1B2C3D4, GeneralUtility.GetUInt(data, 2));

            // Strings fill a fixed width: "ABCDEFG" in 4 bytes keeps "ABCD", and a shorter "Z" is
            // padded with zeros rather than leaving the old "BCD" behind it.
            GeneralUtility.SetString(data, 6, "ABCDEFG", 4);
            Assert.Equal("ABCD", GeneralUtility.GetString(data, 6, 4));
            GeneralUtility.SetString(data, 6, "Z", 4);
            Assert.Equal(new byte[] { (byte)'Z', 0, 0, 0 }, data.Skip(6).Take(4).ToArray());

            data[12] = 0x00; data[13] = 0xFF;
            // A boolean is one bit of a big-endian ushort: mask 0x8000 sets the top bit of byte 12
            // (00 FF becomes 80 FF), and clearing 0x0001 turns FF into FE, with every other bit
            // kept.
            GeneralUtility.SetBoolean(data, 12, true, 0x8000);
            Assert.Equal(new byte[] { 0x80, 0xFF }, data.Skip(12).Take(2).ToArray());
            Assert.True(GeneralUtility.GetBoolean(data, 12, 0x8000));
            GeneralUtility.SetBoolean(data, 12, false, 0x0001);
            Assert.Equal(new byte[] { 0x80, 0xFE }, data.Skip(12).Take(2).ToArray());
            Assert.False(GeneralUtility.GetBoolean(data, 12, 0x0001));
        }

        [Fact]
        public void NEO10ConfigurationEditsTheImageItWasLoadedFrom()
        {
            byte[] image = new byte[BinaryDevice.ConfigurationLength];
            GeneralUtility.SetString(image, NEO10MemoryMap.ConsoleName, "Dispatch", 12);
            GeneralUtility.SetUShort(image, NEO10MemoryMap.FirmwareVersion, 0x0105);
            GeneralUtility.SetString(image, NEO10MemoryMap.AccountSetup.AdminAccount.password, "secret", 16);
            GeneralUtility.SetString(image, NEO10MemoryMap.AccountSetup.CustomAccount.password, "stale", 16);
            GeneralUtility.SetIPAddress(image, DeviceMemoryMap.Network.ipAddress, IPAddress.Parse("10.1.2.3"));

            NEO10 device = new NEO10();
            // The device keeps the array it was given, so loading and later edits act on image
            // itself, as the reads of image below show.
            device.LoadConfiguration(image);

            Assert.Equal("Dispatch", device.Configuration.ConsoleName);
            // Firmware is a ushort shown as high byte, a point and a two-digit low byte: 0x0105
            // reads as "1.05".
            Assert.Equal("1.05", device.Configuration.FirmwareVersion);
            Assert.Equal(IPAddress.Parse("10.1.2.3"), device.Configuration.Network.DeviceConfigIP);
            Assert.Equal("secret", device.Configuration.Account.FindAccount("admin").Password);
            Assert.Equal(DeviceAccountGenericEntry.AccountType.Admin, device.Configuration.Account.FindAccount("admin").Type);
            // A name with no matching account finds nothing.
            Assert.Null(device.Configuration.Account.FindAccount("nobody"));
            // A custom slot without a name is cleared when the accounts are built.
            Assert.Equal("", GeneralUtility.GetString(image, NEO10MemoryMap.AccountSetup.CustomAccount.password, 16));

            device.Configuration.ConsoleName = "Renamed";
            // GetConfiguration returns the edited image, so the new console name reads back from
            // the same offset with the width of 12.
            Assert.Equal("Renamed", GeneralUtility.GetString(device.GetConfiguration(), NEO10MemoryMap.ConsoleName, 12));
        }

        [Fact]
        public void NumberBoxReadsItsDecimalPointInACommaCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so a point in the box's text only parses if
            // NumberBox does not follow the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                TSM.GUI.NumberBox box = new TSM.GUI.NumberBox { AllowDecimals = true, Text = "1.5" };
                Assert.Equal(1.5, box.DoubleValue);
                box.DoubleValue = 2.25;
                Assert.Equal("2.25", box.Text);
            }
            finally
            {
                // The culture belongs to the thread, so restoring it keeps later tests on this
                // thread in their own culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DeviceListSortsByAddressNumericallyThenByText()
        {
            ListViewItemSorter sorter = new ListViewItemSorter { Order = SortOrder.Ascending };
            ListViewItem low = new ListViewItem("b") { Tag = new NEO10 { IPAddress = IPAddress.Parse("10.0.0.9") } };
            ListViewItem high = new ListViewItem("a") { Tag = IPAddress.Parse("10.0.0.10") };
            ListViewItem none = new ListViewItem("c");

            Assert.True(sorter.Compare(low, high) < 0);
            // An item without an address sorts after one that has an address.
            Assert.True(sorter.Compare(none, high) > 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(low, high) > 0);
            sorter.Order = SortOrder.None;
            // With no order set, every pair compares equal.
            Assert.Equal(0, sorter.Compare(low, high));
        }
    }
}
