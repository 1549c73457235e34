/*
 * Maps the three IP1616 handset gains to fixed offsets in the raw configuration and converts them
 * to and from display strings. Speaker gain is stored as a signed short and shown as plain decimal
 * text. Mic and sidetone gains are stored as unsigned words. Those two pass through paired
 * DeviceGeneralGainSetup helpers, one to turn the stored word into text and one to turn the text
 * back into a key.
 */
using System.Windows.Forms;
using System.Drawing.Design;
namespace System_Manager
{
    /// <summary>
    /// Class for IP1616 Gain Setup object
    /// </summary>
    public class IP1616GeneralGainHandsetSetup : DeviceGeneralGainHandsetSetup
    {
        public IP1616GeneralGainHandsetSetup(ConfigHandler inData) : base(inData)
        {
        }

        public override string HandsetSpeakerGain
        {
            get
            {
                // The value is read as signed, so a stored -6 is returned as "-6".
                return GeneralUtility.GetShort(rawConfig.RawData, 54742).ToString();
            }
            set
            {
                // short.Parse throws on text that is not an integer or lies outside -32768..32767,
                // and in that case nothing is written.
                GeneralUtility.SetShort(rawConfig.RawData, 54742, short.Parse(value));
            }
        }
        public override string HandsetMicGain
        {
            get
            {
                // The mic gain word at 54674 is turned into its display string by the _34to12
                // conversion helper.
                return DeviceGeneralGainSetup._34to12GainValue(GeneralUtility.GetUShort(rawConfig.RawData, 54674));
            }
            set
            {
                // KeyFrom_34to12Value reverses the getter's conversion, so a string that was read
                // can be written back unchanged.
                GeneralUtility.SetUShort(rawConfig.RawData, 54674, DeviceGeneralGainSetup.KeyFrom_34to12Value(value));
            }
        }
        public override string HandsetSidetoneGain
        {
            get
            {
                return DeviceGeneralGainSetup._12toMuteGainValue(GeneralUtility.GetUShort(rawConfig.RawData, 54678));
            }
            set
            {
                // The cast narrows the helper's result to the 16-bit word stored at 54678.
                ushort newGain = (ushort)DeviceGeneralGainSetup.KeyFrom_12toMuteGainValue(value);
                GeneralUtility.SetUShort(rawConfig.RawData, 54678, newGain);
            }
        }
    }
}
