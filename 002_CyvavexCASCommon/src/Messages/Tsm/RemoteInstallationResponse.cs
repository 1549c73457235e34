/*
 * Reports the result of a remote installation as one enum attribute written by member name.
 */
using System.Xml.Serialization;
using Cyvavex.CAS.Common.Messages.Common;

namespace Cyvavex.CAS.Common.Messages.Tsm
{
    public class RemoteInstallationResponse : MessageBase
    {
        /// <summary>
        /// Ok is the zero value, so a response built with the parameterless constructor, or read
        /// without the attribute, reports Ok.
        /// </summary>
        public enum InstallationErrorCode
        {
            Ok,
            AuthError,
            FileExists,
            WrongDevice,
            InsufficientPrivileges,
            LicenseDoesNotSupportOperation,
            Other
        }

        [XmlAttribute(AttributeName = "InstallationErrorCode")]
        public InstallationErrorCode Error { get; set; }

        public RemoteInstallationResponse() { }

        public RemoteInstallationResponse(InstallationErrorCode error)
        {
            Error = error;
        }
    }
}
