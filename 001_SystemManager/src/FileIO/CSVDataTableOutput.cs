using System;
using System.Data;
using System.IO;

namespace System_Manager
{
    /// <summary>
    /// Writes a DataTable as comma-separated text, one row a line, in the form CSVDataTableInput reads.
    /// </summary>
    public static class CSVDataTableOutput
    {
        /// <summary>
        /// With header set, the column names are written first. With quoteAll set, every field is put
        /// in quotes; otherwise only fields that hold a comma, a semicolon (which CSVDataTableInput could take for
        /// the delimiter), a quote or a line break are.
        /// </summary>
        public static void WriteToStream(TextWriter stream, DataTable table, bool header, bool quoteAll)
        {
            if (header)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    WriteField(stream, table.Columns[i].ColumnName, quoteAll, i == table.Columns.Count - 1);
                }
            }

            foreach (DataRow row in table.Rows)
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    WriteField(stream, Convert.ToString(row[i]), quoteAll, i == table.Columns.Count - 1);
                }
            }
        }

        private static void WriteField(TextWriter stream, string value, bool quoteAll, bool last)
        {
            if (quoteAll || value.IndexOfAny(new char[] { ',', ';', '"', '\r', '\n' }) >= 0)
            {
                stream.Write("\"" + value.Replace("\"", "\"\"") + "\"");
            }
            else
            {
                stream.Write(value);
            }

            if (last)
            {
                stream.WriteLine();
            }
            else
            {
                stream.Write(",");
            }
        }
    }
}
