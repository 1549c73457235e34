namespace System_Manager
{
    /// <summary>
    /// A device whose configuration is a binary memory image.
    /// </summary>
    public abstract class BinaryDevice : ConfigurableDevice
    {
        /// <summary>
        /// Length of a binary configuration image
        /// </summary>
        public const int ConfigurationLength = 65176;

        protected byte[] _rawData;

        public BinaryDevice() : base()
        {
        }

        /// <summary>
        /// Keeps the image itself: the parameters that the subclass builds over the same array
        /// edit it in place, so GetConfiguration returns the edited image.
        /// </summary>
        public override void LoadConfiguration(byte[] rawConfiguration)
        {
            _rawData = rawConfiguration;
            _state = StateOptions.ConfigurationLoaded;
        }

        public override byte[] GetConfiguration()
        {
            return _rawData;
        }
    }
}
