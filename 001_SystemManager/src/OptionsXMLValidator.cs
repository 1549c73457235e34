/*
 * Reads the options file through XmlSerializer into OptionsSettings, then drives an
 * XmlSchemaValidator step by step. Instead of walking the reader, it feeds the validator the root
 * and Multicast element names and the deserialized multicast values. Schema messages go to the
 * console through SchemaValidationEventHandler.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace System_Manager
{
    public class OptionsXMLValidator
    {
        private string schemaFilePath;
        private const string OPTIONS_XSD = "OptionsXMLSchema.xsd";

        public OptionsXMLValidator()
        {
            this.schemaFilePath = System.Windows.Forms.Application.StartupPath
                                  + "\\" + OPTIONS_XSD;
            return;
        }

        public bool ValidateXMLFile(XmlTextReader inReader)
        {
            OptionsSettings c_mOptionsSettings = new OptionsSettings();
            OptionsMulticastSettings c_multicast = new OptionsMulticastSettings();
            XmlSerializer ser = new XmlSerializer(typeof(OptionsSettings));
            // Deserialize consumes the document, and afterwards the validator uses only the
            // reader's NameTable. Deserialization throws InvalidOperationException when the root
            // is not SystemMonitorOptions in OptionsSettings.Namespace.
            c_mOptionsSettings = (OptionsSettings)ser.Deserialize(inReader);
            c_multicast = c_mOptionsSettings.multicast;

            /* This will be where we get and validate the XML Schema*/
            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add("http://www.contoso.com/books", "contosoBooks.xsd");
            // The schema file is looked up beside the executable and added for the empty target
            // namespace.
            schemas.Add("", schemaFilePath);

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(inReader.NameTable);
            // With XmlSchemaValidationFlags.None, the validator processes no inline schemas or
            // schema location hints and does not report warnings.
            XmlSchemaValidator validator = new XmlSchemaValidator(inReader.NameTable, schemas, nsmgr, XmlSchemaValidationFlags.None);
            validator.ValidationEventHandler += new ValidationEventHandler(SchemaValidationEventHandler);

            // Start the validator.
            validator.Initialize();

            //Resolve the validation event by Section.
            validator.ValidateElement("SystemMonitorOptions", "", null);
            // The push-style validator requires attributes to be closed off after ValidateElement
            // and before any child content is validated.
            validator.ValidateEndOfAttributes(null);
            XmlSchemaParticle[] eltParticleArray = validator.GetExpectedParticles();

            // Indexing [0] requires the schema to expect at least one child under the root.
            XmlSchemaParticle eltParticle = eltParticleArray[0];
            validator.ValidateElement("Multicast", "", null);
            XmlSchemaAttribute[] eltMultcastValidInfo = validator.GetExpectedAttributes();
            // A null value means the element was missing from the file, so nothing is checked for
            // it.
            if (c_multicast.IPAtt != null)
                validator.ValidateAttribute("MulticastIP", "", c_multicast.IPAtt, null);

            if (c_multicast.portAtt != null)
                validator.ValidateAttribute("MulticastPort", "", c_multicast.portAtt, null);
            validator.ValidateEndOfAttributes(null);

            return false;
        }

        // Display any validation errors.
        private static void SchemaValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Messages of both severities are only written to the console, and validation carries
            // on.
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    Console.WriteLine("\nError: {0}", e.Message);
                    break;
                case XmlSeverityType.Warning:
                    Console.WriteLine("\nWarning: {0}", e.Message);
                    break;
            }
        }


    }
}
