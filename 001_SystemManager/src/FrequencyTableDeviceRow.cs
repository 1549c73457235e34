/*
 * Holds one frequency-table entry: index, zone, channel and alias. The entry can be filled from a
 * DataRow read from CSV or from XML, and its values are exposed as read/write properties. Both
 * loaders set the write flag from the zone, so after loading only zone 1 entries are marked for
 * writing. TableDeviceFrequencySetup keeps an array of these rows, exports them as a DataTable,
 * and binds them to a grid.
 */
using System;
using System.Data;

namespace System_Manager
{
    public class FrequencyTableDeviceRow : IExportableTableRow
    {
        private ushort _index;
        private ushort _zone;
        private ushort _channel;
        private string _channelAlias;
        private Boolean _writeEntry;

        public FrequencyTableDeviceRow()
        {

        }

        /// <summary>
        /// Each field is read by column name when the table has that column, and by position 0 to 3
        /// otherwise. A headerless CSV therefore loads only if its columns are in the order Index,
        /// Zone, Channel, Channel Alias. Cells are cast to string and passed to ushort.Parse.
        /// Non-numeric text, negative values or values above 65535 throw instead of becoming a
        /// default.
        /// </summary>
        public void RetrieveFromCSVParameterRow(DataRow row)
        {
           

            if (row.Table.Columns.Contains("Index"))
            {
                _index = ushort.Parse((string)row["Index"]);
            }
            else
            {
                _index = ushort.Parse((string)row[0]);
            }

            if (row.Table.Columns.Contains("Zone"))
            {
                _zone = ushort.Parse((string)row["Zone"]);
            }
            else
            {
                _zone = ushort.Parse((string)row[1]);
            }

            if (row.Table.Columns.Contains("Channel"))
            {
                _channel = ushort.Parse((string)row["Channel"]);
            }
            else
            {
                _channel = ushort.Parse((string)row[2]);
            }

            if (row.Table.Columns.Contains("Channel Alias"))
            {
                _channelAlias = (string)row["Channel Alias"];
            }
            else
            {
                _channelAlias = (string)row[3];
            }

            // Only zone 1 enables writing. For example, a Zone cell of "1" gives true, and "2" or
            // "0" gives false.
            if (_zone == 1)
            {
                _writeEntry = true;
            } else
            {
                _writeEntry = false;
            }
          }

        /// <summary>
        /// All four named columns are needed here, with no fallback by position. Convert.ToUInt16
        /// accepts cells already typed as ushort, as GenerateDataTable produces them, as well as
        /// numeric strings.
        /// </summary>
        public void RetrieveFromXMLParameterRow(DataRow row)
        {
            _index = Convert.ToUInt16(row["Index"]);
            _zone = Convert.ToUInt16(row["Zone"]);
            _channel = Convert.ToUInt16(row["Channel"]);
            _channelAlias = Convert.ToString(row["Channel Alias"]);
            _writeEntry = (_zone == 1);
        }

        /// <summary>
        /// This can be set on its own after loading, so it need not stay in step with Zone.
        /// </summary>
        public Boolean WriteEntry
        {
            get { return _writeEntry; }
            set { _writeEntry = value; }
        }

        public ushort Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public ushort Zone
        {
            get { return _zone; }
            set { _zone = value; }
        }

        public ushort Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public string ChannelAlias
        {
            get { return _channelAlias; }
            set { _channelAlias = value; }
        }

    }
}
