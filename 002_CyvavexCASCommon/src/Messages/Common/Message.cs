/*
 * Wraps any single MessageBase subclass in a root Message element and converts it to and from XML.
 * The name of the one child element tells XmlSerializer which concrete class to build. Deserialize
 * turns a stream or byte array into that inner message. It returns null when the XML cannot be
 * read, after logging the reason. Serialize writes the wrapper to a stream or byte array with no
 * namespace declarations. Every message class exchanged this way must be listed on MessageBase, so
 * adding a message type means adding an entry here too.
 */
using System.IO;
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Atlas;
using Cyvavex.CAS.Common.Messages.Client;
using Cyvavex.CAS.Common.Messages.ProductionUtility;
using Cyvavex.CAS.Common.Messages.Tsm;

namespace Cyvavex.CAS.Common.Messages.Common
{
    [XmlRoot(ElementName = "Message")]
    public class Message
    {
        /// <summary>
        /// Each attribute maps one element name to one concrete type. On reading, the element name
        /// picks the class. On writing, the runtime type of MessageBase picks the element name.
        /// Serializing a subclass not listed here makes XmlSerializer throw
        /// InvalidOperationException. Element names need not match class names: Start maps to
        /// DesignStartMessage, and CapabilityResponse maps to ProcessCapabilityResponseResponse.
        /// Changing a name here changes the wire format for both sides.
        /// </summary>
        [XmlElement(ElementName = "DesignRequest", Type = typeof(DesignRequestMessage))]
        [XmlElement(ElementName = "Login", Type = typeof(LoginMessage))]
        [XmlElement(ElementName = "LoginResponse", Type = typeof(LoginResponse))]
        [XmlElement(ElementName = "DesignList", Type = typeof(DesignListMessage))]
        [XmlElement(ElementName = "DesignResponse", Type = typeof(DesignResponse))]
        [XmlElement(ElementName = "Start", Type = typeof(DesignStartMessage))]
        [XmlElement(ElementName = "RestartRequest", Type = typeof(RestartRequest))]
        [XmlElement(ElementName = "RestartResponse", Type = typeof(RestartResponse))]
        [XmlElement(ElementName = "ShutdownRequest", Type = typeof(ShutdownRequest))]
        [XmlElement(ElementName = "AutoLogin", Type = typeof(AutoLogin))]
        [XmlElement(ElementName = "Info", Type = typeof(InfoMessage))]
        [XmlElement(ElementName = "ChangeNetworkSettingsRequest", Type = typeof(ChangeNetworkSettingsRequest))]
        [XmlElement(ElementName = "InformationRequest", Type = typeof(InformationRequest))]
        [XmlElement(ElementName = "InformationResponse", Type = typeof(InformationResponse))]
        [XmlElement(ElementName = "ResetUsernamePassword", Type = typeof(ResetUsernamePassword))]
        [XmlElement(ElementName = "DeviceRestartRequest", Type = typeof(DeviceRestartRequest))]
        [XmlElement(ElementName = "DeviceShutdownRequest", Type = typeof(DeviceShutdownRequest))]
        [XmlElement(ElementName = "DiskCleanupRequest", Type = typeof(DiskCleanupRequest))]
        [XmlElement(ElementName = "LaunchTouchscreenCalibrationRequest", Type = typeof(LaunchTouchscreenCalibrationRequest))]
        [XmlElement(ElementName = "ReadDesignRequest", Type = typeof(ReadDesignRequest))]
        [XmlElement(ElementName = "ReadDesignResponse", Type = typeof(ReadDesignResponse))]
        [XmlElement(ElementName = "WriteDesignRequest", Type = typeof(WriteDesignRequest))]
        [XmlElement(ElementName = "WriteDesignResponse", Type = typeof(WriteDesignResponse))]
        [XmlElement(ElementName = "RemoteInstallationRequest", Type = typeof(RemoteInstallationRequest))]
        [XmlElement(ElementName = "RemoteInstallationResponse", Type = typeof(RemoteInstallationResponse))]
        [XmlElement(ElementName = "IdentifyRequest", Type = typeof(IdentifyRequest))]
        [XmlElement(ElementName = "RestartZenvaLiaRequest", Type = typeof(RestartZenvaLiaRequest))]
        [XmlElement(ElementName = "RestartDeviceRequest", Type = typeof(RestartDeviceRequest))]
        [XmlElement(ElementName = "GenerateCapabilityRequest", Type = typeof(GenerateCapabilityRequest))]
        [XmlElement(ElementName = "CapabilityRequest", Type = typeof(CapabilityRequest))]
        [XmlElement(ElementName = "ProcessCapabilityResponse", Type = typeof(ProcessCapabilityResponse))]
        [XmlElement(ElementName = "CapabilityResponse", Type = typeof(ProcessCapabilityResponseResponse))]
        [XmlElement(ElementName = "ProductionInformationRequest", Type = typeof(ProductionInformationRequest))]
        [XmlElement(ElementName = "ProductionInformationResponse", Type = typeof(ProductionInformationResponse))]
        [XmlElement(ElementName = "SetProductionInformationRequest", Type = typeof(SetProductionInformationRequest))]
        [XmlElement(ElementName = "SetProductionInformationResponse", Type = typeof(SetProductionInformationResponse))]
        [XmlElement(ElementName = "ConsoleConnectedState", Type = typeof(ConsoleConnectionState))]
        [XmlElement(ElementName = "LogRequest", Type = typeof(LogRequest))]
        [XmlElement(ElementName = "LogResponse", Type = typeof(LogResponse))]
        [XmlElement(ElementName = "ShutdownResponse", Type = typeof(ShutdownResponse))]
        public MessageBase MessageBase { get; set; }

        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        public Message() { }

        public Message(MessageBase messageBase)
        {
            MessageBase = messageBase;
        }

        /// <summary>
        /// Returns the inner message, or null in two cases: XmlSerializer wraps malformed XML or an
        /// unexpected root element in InvalidOperationException, and ArgumentException also covers
        /// ArgumentNullException. A well-formed Message element with no known child also yields
        /// null. So callers cannot tell an empty message from a failed read and must check for null
        /// either way.
        /// </summary>
        public static MessageBase Deserialize(Stream stream)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Common.Message));
                return ((Common.Message)serializer.Deserialize(stream)).MessageBase;
            }
            catch (System.InvalidOperationException ioe)
            {
                Logger.Error(ioe.Message);
                return null;
            }
            catch (System.ArgumentException ae)
            {
                Logger.Error(ae.Message);
                return null;
            }
        }

        /// <summary>
        /// Wraps the bytes in a MemoryStream and reuses the stream overload, so its null-on-failure
        /// rules apply.
        /// </summary>
        public static MessageBase Deserialize(byte[] data)
        {
            return Deserialize(new MemoryStream(data));
        }
        
        /// <summary>
        /// The namespace set with one empty prefix and URI stops XmlSerializer from adding its
        /// default xsi and xsd declarations to the root. The output is then just a Message element
        /// holding the one child.
        /// </summary>
        public void Serialize(Stream stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Common.Message));
            XmlSerializerNamespaces emptyNamespaces = new XmlSerializerNamespaces();
            emptyNamespaces.Add("", "");
            serializer.Serialize(stream, this, emptyNamespaces);
        }

        /// <summary>
        /// Serializes into memory and copies the buffer out with ToArray, which gives exactly the
        /// written bytes rather than the stream's larger internal buffer.
        /// </summary>
        public byte[] Serialize()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serialize(stream);
                byte[] bytes = stream.ToArray();
                stream.Close();
                return bytes;
            }
        }
    }
}
