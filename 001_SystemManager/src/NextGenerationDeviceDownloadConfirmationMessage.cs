namespace System_Manager
{
    /// <summary>
    /// Represents the confirmation message received from the NG device when downloading a config file
    /// Does not hold much data, and is endian specific
    /// </summary>
    public class NextGenerationDeviceDownloadConfirmationMessage : NextGenerationDeviceConfirmationMessage
    {
        /// <summary>
        /// Defines the start index where the Config Length begins
        /// </summary>
        private const int _configurationLengthIndex = 1;

        /// <summary>
        /// Read starting at index 1, right after the error code byte. The width and byte order come
        /// from GeneralUtility.GetUInt.
        /// </summary>
        public long ConfigurationLength
        {
            get { return GeneralUtility.GetUInt(_data, _configurationLengthIndex); }
        }
    }
}
