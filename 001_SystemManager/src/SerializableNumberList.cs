using System;
using System.Collections.Generic;

namespace System_Manager
{
    /// <summary>
    /// A list of numbers (such as UDP ports) that can be kept in the settings; XmlSerializer
    /// writes it as an ArrayOfUnsignedInt element.
    /// </summary>
    [Serializable]
    public class SerializableNumberList : List<uint>
    {
        public SerializableNumberList()
        {
        }
    }
}
