namespace System_Manager
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// The IP 16/16 Per Line Function Tone Setup
    [TypeConverter(typeof(SubheadingObjectConverter))]
    public class IP1616PerLineFunctionToneSetup : DevicePerLineFunctionToneSetup, IExportableTable
    {


        /// <summary>
        /// Constructor sets up the sixteen function tone entries
        /// for the given line.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="inConfig"></param>
        public IP1616PerLineFunctionToneSetup(int line, ConfigHandler inConfig) : base(line, inConfig)
        {
            // Sixteen entries, indexed 0 to 15, one per function tone on this line;
            // GenerateDataTable emits one row per entry in this order.
            entry = new IP1616PerLineFunctionToneEntry[16];

            for (int i = 0; i < 16; i++)
            {
                entry[i] = new IP1616PerLineFunctionToneEntry(line, i, inConfig);
            }
        }

        /// <summary>
        /// Get the rows for this table
        /// </summary>
        public IExportableTableRow[] Row
        {
            // The cast fails at runtime unless the base entry array really holds
            // IP1616PerLineFunctionToneEntry objects, which the constructor ensures.
            get { return (IP1616PerLineFunctionToneEntry[])entry; }
        }

        public string XMLDataTableName
        {
            get { return "IP1616PerLineFunctionToneTable"; }
        }

        protected override ushort TxFunctionToneDisableAddress
        {
            get
            {
                // Each line's block is 0x3FC apart, so line 1 gives 0xB364 + 0x3FC = 0xB760; the
                // ushort cast wraps silently if the line number pushes the sum past 0xFFFF.
                return (ushort) (0xB364 + (0x3FC * lineNumber));
            }  
        }

        protected override ushort TxFunctionToneDisableMask
        {
            get
            {
                // Send and receive disables share one word per line; bit 1 is send, bit 0 is
                // receive.
                return 0x0002;
            }
        }
        
        protected override ushort RxFunctionToneDisableAddress
        {
            get
            {
                return (ushort) (0xB364 + (0x3FC * lineNumber));
            }
        }
        
        protected override ushort RxFunctionToneDisableMask
        {
            get
            {
                return 0x0001;
            }
        }

        /// <summary>
        /// Convert to a data table ( for exporting to spreadsheet/CSV ).
        /// </summary>
        /// <returns>Data Table containing the function tone data</returns>
        public DataTable GenerateDataTable()
        {
            DataTable table = new DataTable(XMLDataTableName);
            
            // Column names must match the keys used in the row loop below.
            table.Columns.Add("ToneEnable", Type.GetType("System.Boolean"));
            table.Columns.Add("AlphaNumeric", Type.GetType("System.String"));

            for (int i = 0; i < entry.Length; i++)
            {
                DataRow myRow = table.NewRow();
                myRow["ToneEnable"] = entry[i].Enable;
                myRow["AlphaNumeric"] = entry[i].AlphaNumeric;
                
                table.Rows.Add(myRow);
            }

            return table;
        }
    }
}
