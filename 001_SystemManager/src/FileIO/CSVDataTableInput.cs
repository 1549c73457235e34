using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace System_Manager
{
    /// <summary>
    /// Reads CSV text into a DataTable of string columns. Fields may be quoted with '"', a quote inside
    /// a quoted field is doubled, and a quoted field may span lines. The delimiter is ';' when the
    /// first line holds more unquoted semicolons than commas, otherwise ','. Blank lines are skipped.
    /// </summary>
    public static class CSVDataTableInput
    {
        /// <summary>
        /// With headers set, the first row gives the column names; otherwise the columns are named
        /// Column1, Column2, ... Returns null when the text holds no row at all.
        /// </summary>
        public static DataTable Parse(TextReader stream, bool headers)
        {
            string text = stream.ReadToEnd();
            char delimiter = DetectDelimiter(text);

            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool fieldStarted = false;

            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];

                if (quoted)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == '"')
                {
                    quoted = true;
                    fieldStarted = true;
                }
                else if (c == delimiter)
                {
                    record.Add(field.ToString());
                    field.Length = 0;
                    fieldStarted = true;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    EndRecord(records, ref record, field, fieldStarted);
                    fieldStarted = false;
                }
                else
                {
                    field.Append(c);
                    fieldStarted = true;
                }
            }
            EndRecord(records, ref record, field, fieldStarted);

            if (records.Count == 0)
            {
                return null;
            }

            DataTable table = new DataTable();
            int first = 0;

            if (headers)
            {
                foreach (string name in records[0])
                {
                    table.Columns.Add(name);
                }
                first = 1;
            }

            for (int r = first; r < records.Count; r++)
            {
                while (table.Columns.Count < records[r].Count)
                {
                    table.Columns.Add("Column" + (table.Columns.Count + 1));
                }

                DataRow row = table.NewRow();
                for (int f = 0; f < records[r].Count; f++)
                {
                    row[f] = records[r][f];
                }
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Closes the current record; a line with nothing on it is not a record.
        /// </summary>
        private static void EndRecord(List<List<string>> records, ref List<string> record, StringBuilder field,
                                      bool fieldStarted)
        {
            if (fieldStarted || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            record = new List<string>();
            field.Length = 0;
        }

        private static char DetectDelimiter(string text)
        {
            int commas = 0;
            int semicolons = 0;
            bool quoted = false;
            bool lineStarted = false;

            foreach (char c in text)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && (c == '\r' || c == '\n'))
                {
                    if (lineStarted)
                    {
                        break;
                    }
                    continue;
                }
                else if (!quoted && c == ',')
                {
                    commas++;
                }
                else if (!quoted && c == ';')
                {
                    semicolons++;
                }
                lineStarted = true;
            }

            return (semicolons > commas) ? ';' : ',';
        }
    }
}
