/*
 * Holds the device's frequency table as an array of FrequencyTableDeviceRow and exports it as a
 * DataTable named "FrequencyTable". The column names match the ones RetrieveFromXMLParameterRow
 * reads back. Create must run before Row or GenerateDataTable, because the array is null until
 * then.
 */
using System.Data;
using System.Windows.Forms;

namespace System_Manager
{
    public class TableDeviceFrequencySetup : IExportableTable
    {
        private FrequencyTableDeviceRow[] _frequencyTable;

        public TableDeviceFrequencySetup()
        {

        }

        /// <summary>
        /// Replaces any existing table with entryCount new empty rows. A count of 0 gives an empty
        /// table, and a negative count throws OverflowException.
        /// </summary>
        public void Create(int entryCount)
        {
            _frequencyTable = new FrequencyTableDeviceRow[entryCount];
            for (int i = 0; i < entryCount; ++i)
            {
                _frequencyTable[i] = new FrequencyTableDeviceRow();
            }
        }

        public IExportableTableRow[] Row
        {
            get
            {
                // Returns the live, covariant array. Storing any IExportableTableRow other than
                // FrequencyTableDeviceRow into it throws ArrayTypeMismatchException.
                return _frequencyTable;
            }
        }

        public string XMLDataTableName
        {
            get { return "FrequencyTable"; }
        }

        public DataTable GenerateDataTable()
        {
            DataTable table = new DataTable(XMLDataTableName);
            table.Columns.Add("Index", typeof(ushort));
            table.Columns.Add("Zone", typeof(ushort));
            table.Columns.Add("Channel", typeof(ushort));
            table.Columns.Add("Channel Alias", typeof(string));
            // Calling this before Create throws NullReferenceException. Rows are added in array
            // order.
            foreach (FrequencyTableDeviceRow row in _frequencyTable)
            {
                table.Rows.Add(row.Index, row.Zone, row.Channel, row.ChannelAlias);
            }
            return table;
        }
    }
}
