/*
 * Exposes handset and microphone routing settings over config.RawData. These are a three-bit
 * input-type field under mask 0x7000 and two flags. One flag has the fixed mask 0x0020 and the
 * other takes its mask from the subclass. Unlike the other sections, the address and mask members
 * are public abstract, so code outside the class hierarchy can read them. Copy transfers the three
 * settings through the properties.
 */
using System;
using System.Drawing.Design;

namespace System_Manager
{
    public abstract class DeviceSystemSetupHandsetMicSetup
    {
        #region Variable Declaration
        protected ConfigHandler config;
        #endregion

        #region Constructors
        public DeviceSystemSetupHandsetMicSetup(ConfigHandler inConfig)
        {
            config = inConfig;
        }
        #endregion


        #region Copy
        public virtual void Copy(DeviceSystemSetupHandsetMicSetup inConfig)
        {
            this.InputType = inConfig.InputType;
            this.HandsetToSpeaker = inConfig.HandsetToSpeaker;
            this.SumSelUnselToHandsetHeadset = inConfig.SumSelUnselToHandsetHeadset;
        }
        #endregion


        #region Properties
        #region Boolean
        public bool HandsetToSpeaker
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.HandsetToSpeakerAddress, this.HandsetToSpeakerMask);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.HandsetToSpeakerAddress, value, this.HandsetToSpeakerMask);
            }
        }
        public bool SumSelUnselToHandsetHeadset
        {
            get
            {
                return GeneralUtility.GetBoolean(config.RawData, this.SumSelUnselToHandsetHeadsetAddress, 0x0020);
            }
            set
            {
                GeneralUtility.SetBoolean(config.RawData, this.SumSelUnselToHandsetHeadsetAddress, value, 0x0020);
            }
        }
        #endregion

        #region UInt16
        public InputTypeOption InputType
        {
            get
            {
                // InputType is a three-bit field (mask 0x7000, shift 12), but the enum uses only 0
                // to 2.
                return (InputTypeOption)GeneralUtility.GetUShort(config.RawData, this.InputTypeAddress, 0x7000, 12);
            }
            set
            {
                // Shifts the enum value left by 12 into bits 12 to 14. For example, Handset (2)
                // becomes 0x2000 under the mask.
                GeneralUtility.SetUShort(config.RawData, this.InputTypeAddress, (UInt16)value, 0x7000, 12);
            }
        }
        #endregion


        /// <summary>
        /// The numbers are the stored codes: Headset is 1 and Handset is 2 whatever the declaration
        /// order. Reordering the members is harmless, but changing a number changes what is
        /// written.
        /// </summary>
        public enum InputTypeOption
        {
            None = 0,
            Handset = 2,
            Headset = 1,
        }
        #endregion


        #region Address/Mask abstract declarations
        abstract public UInt16 InputTypeAddress { get; }
        abstract public UInt16 HandsetToSpeakerAddress { get; }
        abstract public UInt16 SumSelUnselToHandsetHeadsetAddress { get; }
        abstract public UInt16 HandsetToSpeakerMask { get; }
        #endregion
    }
}
