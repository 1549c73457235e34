/*
 * Answers a design transfer with a success flag, the file name and its length, all as attributes.
 * The deserializer uses the parameterless constructor and then fills the fields from the XML.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DesignResponse : MessageBase
    {
        [XmlAttribute(AttributeName = "Success")]
        public bool Success;

        [XmlAttribute(AttributeName = "FileName")]
        public string FileName;

        [XmlAttribute(AttributeName = "Length")]
        public long Length;

        public DesignResponse() { }

        public DesignResponse(bool success, string fileName, long fileLength)
        {
            Success = success;
            FileName = fileName;
            Length = fileLength;
        }
    }
}
