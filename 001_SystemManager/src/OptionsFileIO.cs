/*
 * Reads and writes the options XML file that sits beside the application executable. Writing is a
 * bracketed sequence: BeginWriteOptions replaces the file and opens the root element, callers then
 * write their sections through OptionsWriter, and EndWriteOptions closes the root and the file.
 */
using System.IO;
using System.Xml;
using System.Text;

namespace System_Manager
{
    public class OptionsFileIO
    {
        private FileStream fs;
        private XmlTextWriter xmlWriter;
        private string defaultFilePath;

        public OptionsFileIO()
        {
            defaultFilePath = System.Windows.Forms.Application.StartupPath
                              + "\\SystemMonitorOptions.xml";
        }

        public XmlTextWriter OptionsWriter
        {
            get { return xmlWriter; }
        }

        public XmlTextReader OptionsReader
        {
            get{
                // Each read of this property opens a new stream and overwrites fs. If no file
                // exists, an empty one is created. The stream stays open until the reader or the
                // stream is closed.
                fs = new FileStream(defaultFilePath,FileMode.OpenOrCreate);
                XmlTextReader reader = new XmlTextReader(fs);
                // A null resolver stops the reader from fetching external resources that the
                // document references.
                reader.XmlResolver = null;
                return reader;
            }
            set{}
        }

        public void BeginWriteOptions()
        {
           
            // FileMode.Create truncates any existing file, so the old options are gone as soon as
            // writing begins.
            fs = new FileStream(defaultFilePath, FileMode.Create);
            xmlWriter = new XmlTextWriter(fs, Encoding.Default);
           
            xmlWriter.Formatting = Formatting.Indented;


            xmlWriter.WriteStartDocument();
            // The root element carries OptionsSettings.Namespace, which is the namespace
            // deserialization expects the root to be in.
            xmlWriter.WriteStartElement("SystemMonitorOptions", OptionsSettings.Namespace);
        }

        public void EndWriteOptions()
        {
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            xmlWriter.Close();
            fs.Close();

        }
    }
}
