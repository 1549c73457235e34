/*
 * One row of a design list, serialized as attributes. The DisplayName attributes give the captions
 * that component-model UI binding shows for each column.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Atlas;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DesignResponseEntry
    {
        [DisplayName("Design Name")]
        [XmlAttribute(AttributeName = "DesignName")]
        public string DesignName { get; set; }
        
        [DisplayName("File Name")]
        [XmlAttribute(AttributeName = "FileName")]
        public string FileName { get; set; }
        
        [DisplayName("Time Stamp")]
        [XmlAttribute(AttributeName = "Timestamp")]
        public string Timestamp { get; set; }

        public DesignResponseEntry() { }

        /// <summary>
        /// Copies the two names unchanged. The upload time is flattened to whatever text
        /// DateUploaded.ToString() yields, so the receiver gets a string it must parse itself if it
        /// needs a date.
        /// </summary>
        public DesignResponseEntry(AtlasFileInfo fileInfo)
        {
            DesignName = fileInfo.DesignName;
            FileName = fileInfo.FileName;
            Timestamp = fileInfo.DateUploaded.ToString();
        }
    }
}
