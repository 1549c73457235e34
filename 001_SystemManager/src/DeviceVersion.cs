using System;
using System.Text.RegularExpressions;

namespace System_Manager
{
    /// <summary>
    /// Tells which features a device's firmware has, from the firmware version that the device
    /// reports (discovery) or that its configuration holds.
    /// </summary>
    public static class DeviceVersion
    {
        public enum VersionedFeature
        {
            /// <summary>
            /// The configuration port speaks TLS before the request.
            /// </summary>
            SSLEncryptedConfiguration
        }

        /// <summary>
        /// The first firmware version of the next-generation devices that takes the configuration
        /// over TLS.
        /// </summary>
        private static readonly Version FirstSSLEncryptedConfigurationVersion = new Version(2, 0);

        /// <summary>
        /// The old devices never speak TLS; a next-generation device does from
        /// FirstSSLEncryptedConfigurationVersion on. A version that does not start with a number
        /// ("", "&lt;N/A&gt;") has no versioned feature.
        /// </summary>
        public static bool IsFeatureSupported(Device device, VersionedFeature feature)
        {
            Version version = Parse(device.FirmwareVersion);
            switch (feature)
            {
                case VersionedFeature.SSLEncryptedConfiguration:
                    return device.IsNextGenerationDevice && version != null &&
                           version >= FirstSSLEncryptedConfigurationVersion;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The major and minor numbers at the start of the text: "2.07" is 2.7, "2.1.0" is 2.1,
        /// "3" is 3.0; null when it does not start with a number.
        /// </summary>
        private static Version Parse(string firmwareVersion)
        {
            Match match = Regex.Match(firmwareVersion ?? "", @"^\s*(\d{1,9})(?:\.(\d{1,9}))?");
            if (!match.Success)
                return null;
            int minor = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 0;
            return new Version(int.Parse(match.Groups[1].Value), minor);
        }
    }
}
