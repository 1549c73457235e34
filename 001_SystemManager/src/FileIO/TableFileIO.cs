/*
 * Loads and saves the rows of exportable tables as CSV or XML, and fills a device's frequency
 * table from a KFT file. The public load and save methods take the CSV path when the extension
 * helper returns "csv" and the XML path otherwise. Loaders parse the whole file into a DataTable
 * first, then hand each parsed row to the matching row object by index. On an exception they show
 * a message box naming the 1-based entry and return false instead of throwing. Savers build a
 * DataTable from the table and write it out, and their exceptions reach the caller.
 */
using System;

using System.Data;
using System.Windows.Forms;
using System.IO;


namespace System_Manager
{
    public class TableFileIO
    {

        /// <summary>
        /// Any result other than exactly "csv", including an empty one, goes to the XML loader.
        /// </summary>
        public static bool LoadDataFromFile(IExportableTable table, string filePath)
        {
            if (GeneralUtility.GetExtension(filePath).Equals("csv"))
            {
                return LoadDataFromCSVFile(table, filePath);
            }
            else
            {
                return LoadDataFromXMLFile(table, filePath);
            }
        }

        private static bool LoadDataFromCSVFile(IExportableTable table, string filePath)
        {
            TextReader tr = null;

            // Declared outside the try so the catch blocks can report which row failed; a failure
            // on row index 4 is shown as entry 5, and a failure before the loop as entry 1.
            int currentEntry = 0;
            try
            {
                tr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read));

                // Passes true for the same flag that the KFT loader fills from its delimiter
                // check.
                DataTable inputTable = CSVDataTableInput.Parse(tr, true);

                if (inputTable == null)
                {
                    return false;
                }

                // Rows go into table.Row by position and the table is not resized, so it must
                // already hold at least as many entries as the file has data rows.
                for (currentEntry = 0; currentEntry < inputTable.Rows.Count; currentEntry++)
                {
                    table.Row[currentEntry].RetrieveFromCSVParameterRow(inputTable.Rows[currentEntry]);
                }

                return true;
            }
            catch (ArgumentException are)
            {
                MessageBox.Show("Error in parsing file: ArgumentException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + are.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidCastException ice)
            {
                MessageBox.Show("Error in parsing file: InvalidCastException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + ice.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException fe)
            {
                MessageBox.Show("Error in parsing file: FormatException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in parsing file at line " + (currentEntry + 1) + ":\n\n" + e.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit, including the early false and the return true, so the reader
                // is closed on all paths; tr stays null if opening failed.
                if (tr != null)
                {
                    tr.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Reads a header line of name and optional version, then a CSV body, and rebuilds the
        /// device's frequency table to exactly the parsed row count; a first line "Pump,2.1" sets
        /// Name to "Pump" and ProductVersion to "2.1", and further fields are ignored.
        /// </summary>
        public static bool LoadDataFromKFTFile(TableDevice tableDevice, string filePath)
        {
            TextReader tr = null;

            int currentEntry = 0;
            try
            {
                tr = new StreamReader(new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read));

                //Read first line
                string s = tr.ReadLine();
                string[] lsp = s.Split(',');
                tableDevice.Name = lsp[0];

                if (lsp.Length > 1)
                {
                    tableDevice.ProductVersion = s.Split(',')[1];
                }

                //Detect the csv delimiter
                //Default is ;. if not, we use a ,
                char d = (char)tr.Peek();
                // Peek does not consume the character, so the parser still reads the whole second
                // line; at end of file Peek gives -1, which casts to a char that is not 'I'.
                bool useComma = false;

                if(d == 'I')
                {
                    //The delimiter is put in the second line by our xml exporter application
                    //As example: ID;Description;Configured;Amplitude;Phase;Position;SourceImpedance
                    useComma = true;
                }

                DataTable inputTable = CSVDataTableInput.Parse(tr, useComma);

                if (inputTable == null)
                {
                    return false;
                }

                // Throws InvalidCastException, reported at entry 1, when the device's
                // configuration is not TableParameters.
                TableParameters tp = (TableParameters)tableDevice.Configuration;

                // Unlike the CSV and XML loaders, this sizes the table to the row count before
                // filling it.
                tp.FrequencyTable.Create(inputTable.Rows.Count);

                for (currentEntry = 0; currentEntry < inputTable.Rows.Count; currentEntry++)
                {
                    tp.FrequencyTable.Row[currentEntry].RetrieveFromCSVParameterRow(inputTable.Rows[currentEntry]);
                }

                return true;
            }
            catch (ArgumentException are)
            {
                MessageBox.Show("Error in parsing file: ArgumentException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + are.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidCastException ice)
            {
                MessageBox.Show("Error in parsing file: InvalidCastException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + ice.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException fe)
            {
                MessageBox.Show("Error in parsing file: FormatException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in parsing file at line " + (currentEntry + 1) + ":\n\n" + e.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }

            return false;
        }

        private static bool LoadDataFromXMLFile(IExportableTable table, string filePath)
        {
            DataTable inputTable = new DataTable(table.XMLDataTableName);

            int currentEntry = 0;
            // No reader is held here, so this loader needs no finally block.
            try
            {

                inputTable.ReadXml(filePath);

                if (inputTable == null)
                {
                    return false;
                }

                // As with CSV, rows are matched by index to existing entries in table.Row, which
                // is not resized.
                for (currentEntry = 0; currentEntry < inputTable.Rows.Count; currentEntry++)
                {
                    table.Row[currentEntry].RetrieveFromXMLParameterRow(inputTable.Rows[currentEntry]);
                }

                return true;

            }
            catch (ArgumentException are)
            {
                MessageBox.Show("Error in parsing file: ArgumentException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + are.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidCastException ice)
            {
                MessageBox.Show("Error in parsing file: InvalidCastException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + ice.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException fe)
            {
                MessageBox.Show("Error in parsing file: FormatException at table entry " + (currentEntry + 1) +
                                ":\n\nMessage: " + fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error in parsing file at line " + (currentEntry + 1) + ":\n\n" + e.Message,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Same extension rule as LoadDataFromFile, so a file saved here is read back by that
        /// method through the same path.
        /// </summary>
        public static void SaveDataToFile(IExportableTable table, string filePath)
        {
            if (GeneralUtility.GetExtension(filePath).Equals("csv"))
            {
                SaveDataToCSVFile(table, filePath);
            }
            else
            {
                SaveDataToXMLFile(table, filePath);
            }
        }

        private static void SaveDataToCSVFile(IExportableTable table, string filePath)
        {
            // The StreamWriter creates or overwrites the file; it is closed also when writing fails.
            using (StreamWriter tw = new StreamWriter(filePath))
            {
                CSVDataTableOutput.WriteToStream(tw, table.GenerateDataTable(), true, false);
            }
        }

        private static void SaveDataToXMLFile(IExportableTable table, string filePath)
        {
            // The using block disposes the writer even if building or writing the DataTable
            // throws.
            using (TextWriter tw = new StreamWriter(filePath))
            {
                // WriteSchema embeds the column schema inline before the rows, so ReadXml on load
                // can rebuild the columns and their types.
                table.GenerateDataTable().WriteXml(tw, XmlWriteMode.WriteSchema);
            }
        }
    }
}
