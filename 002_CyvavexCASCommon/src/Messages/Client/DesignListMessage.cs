/*
 * Lists the designs on offer as a flat series of Design elements, one DesignResponseEntry per
 * file.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Atlas;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Client
{
    public class DesignListMessage : MessageBase
    {
        [XmlElement(ElementName = "Design")]
        public DesignResponseEntry[] Designs { get; set; }

        public DesignListMessage() { }

        /// <summary>
        /// Converts each AtlasFileInfo to an entry in list order, sizing the temporary list to the
        /// input count. Three files give a three-element Designs array in the same order.
        /// </summary>
        public DesignListMessage(List<AtlasFileInfo> fileInfoList)
        {
            {
                List<DesignResponseEntry> temp = new List<DesignResponseEntry>(fileInfoList.Count);
                fileInfoList.ForEach(fileInfo => temp.Add(new DesignResponseEntry(fileInfo)));
                Designs = temp.ToArray();
            }
        }
    }
}
