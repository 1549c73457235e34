/*
 * Converts device web-page settings between XML bytes and an object tree whose fields map to named
 * sections under a WebpageSetup root. Deserialize reads a whole document back into the fields.
 * Serialize first turns the whole object into a temporary XML tree with SerializeObjectToXmlNode,
 * then builds a new document section by section. This lets it set the order of the sections and
 * leave out some network and Misc entries. The EthernetSetup and Misc sections are appended first
 * on both paths, and the other sections follow only when present.
 */
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System;


namespace System_Manager
{
	/// <summary>
	/// The XmlRoot and XmlElement names set the element names in the XML, and several of them
	/// differ from the field names; the XPath queries in Serialize use these element names, so
	/// renaming one here must be matched there.
	/// </summary>
	[XmlRoot(ElementName = "WebpageSetup")]
	public class IP224SerializedSettings
	{
		[XmlElement(ElementName = "Misc")]
		public IP224SerializedMiscellaneousSetup Miscellaneous;

		[XmlElement(ElementName = "AdditionalFeatures")]
		public IP224SerializedAdditionalFeatures Features;

		[XmlElement(ElementName = "CRPSetup")]
		public IP224SerializedCRPSetup CRP;

		[XmlElement(ElementName = "CRPPINTableSetup")]
		public IP224SerializedCRPPINTableSetup CRPPINTable;

		[XmlElement(ElementName = "EthernetSetup")]
		public IP224SerializedNetworkSetup Network;

		[XmlElement(ElementName = "GainSetup")]
		public IP224SerializedGainSetup Gain;

		[XmlElement(ElementName = "HardwareSetup")]
		public IP224SerializedHardwareSetup Hardware;

		[XmlElement(ElementName = "MulticastSetup")]
		public IP224SerializedMulticastSetup Multicast;

		[XmlElement(ElementName = "PerLineSetup")]
		public IP224SerializedPerLineSetup PerLine;

		/// <summary>
		/// Reads the bytes as one document rooted at WebpageSetup; a section that is absent from
		/// the document leaves its field null.
		/// </summary>
		public static IP224SerializedSettings Deserialize(byte[] data)
		{
			MemoryStream stream = new MemoryStream(data);
			XmlSerializer serializer = new XmlSerializer(typeof(IP224SerializedSettings));
			return (IP224SerializedSettings)serializer.Deserialize(stream);
		}

		/// <summary>
		/// When copyNetworkSettings is true, the full EthernetSetup and Misc sections are written.
		/// When it is false, only a chosen set of EthernetSetup children is written, along with a
		/// Misc section that has its identity and checksum entries stripped.
		/// </summary>
		public byte[] Serialize(bool copyNetworkSettings)
		{
			var stream = new MemoryStream();
		    var xmlNode =  SerializeObjectToXmlNode(this);

			XmlDocument doc = new XmlDocument();
			// Doc.Save later uses the ISO-8859-1 encoding named in this declaration for the output
			// bytes; the root starts empty, so the sections appended below are its only children.
			doc.LoadXml("<?xml version='1.0' encoding='ISO-8859-1' standalone='no'?> <WebpageSetup></WebpageSetup>");
			var rootNode = doc.DocumentElement;

			// must copy network setup first... otherwise the encoder will reset during netlink configuration
			if (copyNetworkSettings)
			{
				var subnode = xmlNode.SelectSingleNode("/WebpageSetup/EthernetSetup");
				rootNode.AppendChild(doc.ImportNode(subnode, true));
				var subnode_misc = xmlNode.SelectSingleNode("/WebpageSetup/Misc");
				rootNode.AppendChild(doc.ImportNode(subnode_misc, true));
			}
			else
			{
				//Little bit inefficient, but create a copy of the network node
				var subnode = xmlNode.SelectSingleNode("/WebpageSetup/EthernetSetup");
				// With deep set to false, ImportNode copies only the EthernetSetup element and its
				// attributes, not its children; since it is the first child appended to the empty
				// root, rootNode.FirstChild below refers to it.
				rootNode.AppendChild(doc.ImportNode(subnode, false));

				// These XPath paths are absolute, so they resolve from the temporary document's
				// root whatever node they are called on; each named child is copied deep into the
				// new EthernetSetup, in the order written here.
				var node_TSM_Enable = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/TSM_Enable");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_TSM_Enable, true));
				var node_TSM_TTL = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/TSM_TTL");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_TSM_TTL, true));
				var node_packetDelay = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/packetDelay");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_packetDelay, true));
				var node_QOS_preBits = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/QOS_preBits");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_QOS_preBits, true));
				var node_QOS_DTRBits = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/QOS_DTRBits");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_QOS_DTRBits, true));
				var node_SNMP_Enable = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_Enable");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_Enable, true));
				var node_SNMP_UserName = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_UserName");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_UserName, true));
				var node_SNMP_AuthPassword = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_AuthPassword");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_AuthPassword, true));
				var node_SNMP_PrivacyPassword = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_PrivacyPassword");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_PrivacyPassword, true));
				// Appends the trap entries as pairs for indexes 1 to 3, in the order TrapEnable1,
				// TrapTarget1, TrapEnable2, and so on.
				for (int i = 1; i <= 3; i++)
				{
					var node_SNMP_TrapEnable = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_TrapEnable" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_TrapEnable, true));
					var node_SNMP_TrapTarget = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/SNMP_TrapTarget" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_SNMP_TrapTarget, true));
				}
				var node_AutoFailover = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/AutoFailover");
				rootNode.FirstChild.AppendChild(doc.ImportNode(node_AutoFailover, true));
				// Copies four ping entries for each of the two indexes; for i = 2 these are
				// PingAddress2, Ping_Count2, Ping_Timeout2 and Time_Between_Pings2.
				for (int i = 1; i <= 2; i++)
				{
					var node_PingAddress = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/PingAddress" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_PingAddress, true));
					var node_PingCount = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/Ping_Count" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_PingCount, true));
					var node_PingTimeout = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/Ping_Timeout" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_PingTimeout, true));
					var node_TimeBetweenPings = subnode.SelectSingleNode("/WebpageSetup/EthernetSetup/Time_Between_Pings" + i.ToString());
					rootNode.FirstChild.AppendChild(doc.ImportNode(node_TimeBetweenPings, true));
				}

				var subnode_misc = xmlNode.SelectSingleNode("/WebpageSetup/Misc");
				var node_kernel_checksum = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/kernel_checksum");
				var node_firmware_checksum = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/firmware_checksum");
				var node_rMem_xmlchecksum = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/rMem_xmlchecksum");
				var node_FirmwareVersion = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/FirmwareVersion");
				var node_ConsoleName = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/ConsoleName");
				var node_SerialNumber = subnode_misc.SelectSingleNode("/WebpageSetup/Misc/SerialNumber");
				// The removals change only the temporary tree, which is discarded afterwards; the
				// Misc section is then imported with the children that remain.
				subnode_misc.RemoveChild(node_kernel_checksum);
				subnode_misc.RemoveChild(node_firmware_checksum);
				subnode_misc.RemoveChild(node_FirmwareVersion);
				subnode_misc.RemoveChild(node_ConsoleName);
				subnode_misc.RemoveChild(node_SerialNumber);				
				rootNode.AppendChild(doc.ImportNode(subnode_misc, true));
			}

			// A section that the settings do not hold (null) is not in the serialized tree.
			var subnode_features = xmlNode.SelectSingleNode("/WebpageSetup/AdditionalFeatures");
			if (subnode_features != null)
				rootNode.AppendChild(doc.ImportNode(subnode_features, true));

			var subnode_crp = xmlNode.SelectSingleNode("/WebpageSetup/CRPSetup");
			if (subnode_crp != null)
				rootNode.AppendChild(doc.ImportNode(subnode_crp, true));

			var subnode_pin = xmlNode.SelectSingleNode("/WebpageSetup/CRPPINTableSetup");
			if (subnode_pin != null)
				rootNode.AppendChild(doc.ImportNode(subnode_pin, true));

			var subnode_gain = xmlNode.SelectSingleNode("/WebpageSetup/GainSetup");
			if (subnode_gain != null)
				rootNode.AppendChild(doc.ImportNode(subnode_gain, true));

			var subnode_hardware = xmlNode.SelectSingleNode("/WebpageSetup/HardwareSetup");
			if (subnode_hardware != null)
				rootNode.AppendChild(doc.ImportNode(subnode_hardware, true));

			var subnode_multicast = xmlNode.SelectSingleNode("/WebpageSetup/MulticastSetup");
			if (subnode_multicast != null)
				rootNode.AppendChild(doc.ImportNode(subnode_multicast, true));

			var subnode_perline = xmlNode.SelectSingleNode("/WebpageSetup/PerLineSetup");
			if (subnode_perline != null)
				rootNode.AppendChild(doc.ImportNode(subnode_perline, true));

			// Writes the assembled document into the memory stream, and ToArray then returns the
			// written bytes.
			doc.Save(stream);

			byte[] xml = stream.ToArray();
			stream.Close();
			return xml;
		}

		/// <summary>
		/// Serializes any object using its runtime type and returns the root element of a new
		/// document, or null when writing throws InvalidOperationException.
		/// </summary>
		static XmlNode SerializeObjectToXmlNode(object obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException("Argument cannot be null");
			}

			XmlNode node = null;
			XmlSerializer serializer = new XmlSerializer(obj.GetType());
			using (MemoryStream stream = new MemoryStream())
			{
				try
				{
					serializer.Serialize(stream, obj);
				}
				catch (InvalidOperationException)
				{
					return null;
				}
				// Rewinds the stream, because Serialize leaves its position at the end and Load
				// would otherwise start reading there.
				stream.Position = 0;
				XmlDocument doc = new XmlDocument();
				doc.Load(stream);
				node = doc.DocumentElement;
			}
			return node;
		}
	}
}
