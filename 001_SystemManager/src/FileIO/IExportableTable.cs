using System.Data;

namespace System_Manager
{
    /// <summary>
    /// A table that TableFileIO imports from and exports to CSV or XML files.
    /// </summary>
    public interface IExportableTable
    {
        /// <summary>
        /// Name of the DataTable in an XML file
        /// </summary>
        string XMLDataTableName { get; }

        IExportableTableRow[] Row { get; }

        DataTable GenerateDataTable();
    }

    /// <summary>
    /// One row of an IExportableTable.
    /// </summary>
    public interface IExportableTableRow
    {
        void RetrieveFromCSVParameterRow(DataRow row);

        void RetrieveFromXMLParameterRow(DataRow row);
    }
}
