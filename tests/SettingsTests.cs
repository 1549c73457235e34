using System.Reflection;
using System_Manager;
using Xunit;
using Settings = System_Manager.Properties.Settings;

namespace SystemManager.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// With no adapter chosen, a read takes the first Up adapter for the session; saving the
        /// settings afterwards, as Query Targets' OK does, leaves the setting empty.
        /// </summary>
        [Fact]
        public void AdapterChosenForTheSessionIsNotSaved()
        {
            string chosen = (string)Settings.Default["NetworkInterface"];
            try
            {
                Settings.Default.NetworkInterface = "";
                typeof(Main).GetMethod("ChooseNetworkInterface", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.False(string.IsNullOrEmpty(Settings.Default.NetworkInterface));

                Settings.Default.Save();
                Settings.Default.Reload();
                Assert.Equal("", (string)Settings.Default["NetworkInterface"]);
            }
            finally
            {
                Settings.Default.SessionNetworkInterface = "";
                Settings.Default.NetworkInterface = chosen;
                Settings.Default.Save();
            }
        }
    }
}
