/*
 * Tests the frequency-table files handled by TableFileIO. A .kft file begins with a name line that
 * may carry a product version, may have a column header, and has Index, Zone, Channel and Channel
 * Alias rows split by ',' or ';', with quoted fields allowed. The loaded rows also fill the grid
 * on the device's frequency page. A CSV written by SaveDataToFile is read back into a fresh table
 * of the same size to check the round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System_Manager;
using Xunit;

namespace SystemManager.Tests
{
    public class TableFileTests
    {
        private static string TempFile(string extension, string text)
        {
            // A GUID file name in the temp folder keeps tests from colliding. With null text no
            // file is written, so the CSV test lets the save create it; callers delete the file in
            // finally.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + extension);
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            return path;
        }

        private static FrequencyTableDeviceRow[] Rows(TableDevice device)
        {
            // Assumes the device's Configuration is TableParameters; the cast throws for any other
            // configuration type.
            return ((TableParameters)device.Configuration).FrequencyTable.Row.Cast<FrequencyTableDeviceRow>().ToArray();
        }

        [Fact]
        public void KftFileLoadsNameVersionAndRows()
        {
            // Name and product version, the exported header, then the rows; a quoted alias keeps its comma.
            string withHeader = TempFile("kft", "Fire Table,2.1\r\nIndex,Zone,Channel,Channel Alias\r\n" +
                                                "1,1,5,North\r\n2,0,7,\"South, \"\"East\"\"\"\r\n");
            // No header: the columns are read by position; ';' is the delimiter.
            string noHeader = TempFile("kft", "Table B\n3;1;12;Dispatch\n4;2;13;\n");
            try
            {
                TableDevice device = new TableDevice();
                Assert.True(TableFileIO.LoadDataFromKFTFile(device, withHeader));
                Assert.Equal("Fire Table", device.Name);
                Assert.Equal("2.1", device.ProductVersion);
                FrequencyTableDeviceRow[] rows = Rows(device);
                Assert.Equal(2, rows.Length);
                // The expected WriteEntry is true for row 1 (zone 1) and false for row 2 (zone 0).
                // The second alias shows doubled quotes inside a quoted field becoming single
                // quotes, with the comma kept.
                Assert.Equal(new object[] { (ushort)1, (ushort)1, (ushort)5, "North", true },
                             new object[] { rows[0].Index, rows[0].Zone, rows[0].Channel, rows[0].ChannelAlias, rows[0].WriteEntry });
                Assert.Equal(new object[] { (ushort)2, (ushort)0, (ushort)7, "South, \"East\"", false },
                             new object[] { rows[1].Index, rows[1].Zone, rows[1].Channel, rows[1].ChannelAlias, rows[1].WriteEntry });

                device = new TableDevice();
                Assert.True(TableFileIO.LoadDataFromKFTFile(device, noHeader));
                Assert.Equal("Table B", device.Name);
                // Without a comma on the name line there is no product version, and it stays null
                // rather than empty.
                Assert.Null(device.ProductVersion);
                rows = Rows(device);
                Assert.Equal(2, rows.Length);
                Assert.Equal(new object[] { (ushort)4, (ushort)2, (ushort)13, "" },
                             new object[] { rows[1].Index, rows[1].Zone, rows[1].Channel, rows[1].ChannelAlias });

                // The frequency page shows one grid row per entry.
                device.InitializeGUI(new TableDeviceAccountPermissions());
                using (Form form = new Form())
                {
                    form.Controls.Add(device.ConfigurationTabControl);
                    device.ConfigurationTabControl.SelectedIndex = 1;
                    form.Show();
                    // The grid is found three levels down the tab page's nested Controls; Single
                    // fails if that layout holds no grid or more than one.
                    DataGridView grid = device.ConfigurationTabControl.TabPages[1].Controls[0].Controls[0].Controls
                                              .OfType<DataGridView>().Single();
                    // When users may add rows, the grid shows an extra empty new-row. That row is
                    // taken off so the count equals the table's entries: 2.
                    Assert.Equal(2, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0));
                    // Row 0 is the entry with Index 3 from the header-less file, whose alias is
                    // Dispatch.
                    Assert.Equal("Dispatch", grid.Rows[0].Cells["ChannelAlias"].Value);
                }
            }
            finally
            {
                File.Delete(withHeader);
                File.Delete(noHeader);
            }
        }

        [Fact]
        public void CsvExportImportsBackTheSameRows()
        {
            TableDeviceFrequencySetup table = new TableDeviceFrequencySetup();
            // Create(3) makes the three rows the loop fills. The aliases are a plain value, one
            // holding a semicolon, a comma and quotes that the writer must quote, and null.
            table.Create(3);
            string[] aliases = { "North", "A;B, \"C\"", null };
            for (int i = 0; i < 3; i++)
            {
                FrequencyTableDeviceRow row = (FrequencyTableDeviceRow)table.Row[i];
                row.Index = (ushort)(i + 1);
                row.Zone = (ushort)(i % 2);
                row.Channel = (ushort)(100 + i);
                row.ChannelAlias = aliases[i];
            }

            string path = TempFile("csv", null);
            try
            {
                TableFileIO.SaveDataToFile(table, path);
                // The export always starts with the same header line that the .kft reader accepts.
                Assert.Equal("Index,Zone,Channel,Channel Alias", File.ReadAllLines(path)[0]);

                TableDeviceFrequencySetup back = new TableDeviceFrequencySetup();
                back.Create(3);
                Assert.True(TableFileIO.LoadDataFromFile(back, path));
                for (int i = 0; i < 3; i++)
                {
                    FrequencyTableDeviceRow row = (FrequencyTableDeviceRow)back.Row[i];
                    // A null alias comes back as an empty string, hence the ?? "" in the expected
                    // values.
                    Assert.Equal(new object[] { (ushort)(i + 1), (ushort)(i % 2), (ushort)(100 + i), aliases[i] ?? "" },
                                 new object[] { row.Index, row.Zone, row.Channel, row.ChannelAlias });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
