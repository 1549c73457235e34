using System_Manager.ZenvaLia.Service.Serialization;

namespace System_Manager.ZenvaLia.Service.Hardware
{
    /// <summary>
    /// The console hardware's settings, read through to the HardwareSettings section. A level is
    /// null where the console has no such input or output.
    /// </summary>
    internal class HardwareSetup
    {
        private HardwareSettings _settings;

        public HardwareSetup(HardwareSettings settings)
        {
            _settings = settings;
        }

        public bool LaunchConsoleAdministratorServiceGUIKeyComboEnabled
        {
            get { return _settings.LaunchConsoleAdministratorServiceGUIKeyComboEnabled; }
            set { _settings.LaunchConsoleAdministratorServiceGUIKeyComboEnabled = value; }
        }

        public int? HandsetSpeakerLevel
        {
            get { return _settings.HandsetSpeakerLevel; }
            set { _settings.HandsetSpeakerLevel = value; }
        }

        public int? HandsetMicrophoneLevel
        {
            get { return _settings.HandsetMicrophoneLevel; }
            set { _settings.HandsetMicrophoneLevel = value; }
        }

        public int? MicrophoneLevel
        {
            get { return _settings.MicrophoneLevel; }
            set { _settings.MicrophoneLevel = value; }
        }
    }

    /// <summary>
    /// A level in a combo box: its text in dB, and the value the settings store for it.
    /// </summary>
    internal class DbLevelsComboBoxItem
    {
        public DbLevelsComboBoxItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public int Value { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
