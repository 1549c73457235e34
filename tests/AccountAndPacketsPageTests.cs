using System.IO;
using System.Linq;
using System.Windows.Forms;
using System_Manager;
using Xunit;
using static SystemManager.Tests.ADHB4FileTests;

namespace SystemManager.Tests
{
    public class AccountAndPacketsPageTests
    {
        private static ConfigurableDevice Blank(Device.Type type, string login)
        {
            ConfigurableDevice device = (ConfigurableDevice)DeviceDetector.CreateDevice(type);
            device.LoadConfiguration(new byte[BinaryDevice.ConfigurationLength]);
            device.InitializeGUI(ConfigurableDevice.CreateLoginPermissions(type, login, ""));
            return device;
        }

        private static TabPage Page(ConfigurableDevice device, string text)
        {
            return device.ConfigurationTabControl.TabPages.Cast<TabPage>().SingleOrDefault(page => page.Text == text);
        }

        /// <summary>
        /// Saves the device as File > Save As does and opens the file again through the main window.
        /// </summary>
        private static ConfigurableDevice SaveAndOpen(ConfigurableDevice device, Main main)
        {
            string path = Path.GetTempFileName();
            try
            {
                ConfigFileIO.SaveBinaryDataToFile(path, device);
                return main.OpenConfigurationFile(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A custom account added, named and given a password on the Accounts page is in the
        /// reopened file; one more account than the five custom slots is refused, and so is a
        /// rename to a name in use; the user login, without account management, gets no Accounts
        /// page.
        /// </summary>
        [Theory]
        [InlineData(Device.Type.IP2002)]
        [InlineData(Device.Type.IP223)]
        public void CustomAccountAddedOnThePageIsSavedAndTheSlotsLimitIt(Device.Type type)
        {
            Assert.Null(Page(Blank(type, "user"), "Accounts"));
            ConfigurableDevice device = Blank(type, "admin");
            TabPage accounts = Page(device, "Accounts");
            Button add = (Button)Find(accounts, "addButton");

            Raise(add, "OnClick");
            Find(accounts, "userNameTextBox").Text = "dispatch";
            Raise(Find(accounts, "userNameTextBox"), "OnLostFocus");
            Find(accounts, "passwordTextBox").Text = "secret";
            Raise(Find(accounts, "passwordTextBox"), "OnLostFocus");
            for (int i = 0; i < 4; i++)
                Assert.Null(DiscoveryTests.CloseMessageBoxShownBy(() => Raise(add, "OnClick")));
            Assert.Equal("Add Account", DiscoveryTests.CloseMessageBoxShownBy(() => Raise(add, "OnClick")));
            Assert.Equal(7, ((ListBox)Find(accounts, "accountsListBox")).Items.Count);
            Control userName = Find(accounts, "userNameTextBox");
            string ownName = userName.Text;
            userName.Text = "dispatch";
            Raise(userName, "OnLostFocus");
            Assert.Equal(ownName, userName.Text);

            using (Main main = new Main())
            {
                ConfigurableDevice opened = SaveAndOpen(device, main);
                Assert.Equal("secret", opened.Configuration.Account.FindAccount("dispatch").Password);
                Assert.Contains(opened.Configuration.Account.FindAccount("dispatch"),
                    ((ListBox)Find(Page(opened, "Accounts"), "accountsListBox")).Items.Cast<object>());
            }
        }

        /// <summary>
        /// The packet delay and QoS bits set on the Network page are in the reopened file; a QoS
        /// value beyond its three bits is brought down to 7.
        /// </summary>
        [Theory]
        [InlineData(Device.Type.IP1616)]
        [InlineData(Device.Type.IP2002)]
        public void PacketsSetOnTheNetworkPageAreSavedAndOpenedAgain(Device.Type type)
        {
            ConfigurableDevice device = Blank(type, "admin");
            TabPage network = Page(device, "Network");
            Find(network, "packetDelayNumberBox").Text = "40";
            Raise(Find(network, "packetDelayNumberBox"), "OnLostFocus");
            Find(network, "qosPrecedenceNumberBox").Text = "9";
            Raise(Find(network, "qosPrecedenceNumberBox"), "OnLostFocus");
            Find(network, "qosDTRNumberBox").Text = "5";
            Raise(Find(network, "qosDTRNumberBox"), "OnLostFocus");

            using (Main main = new Main())
            {
                DeviceNetworkPacketsSetup packets = ((BinaryDeviceNetworkSetup)SaveAndOpen(device, main).Configuration.Network).Packets;
                Assert.Equal(40, packets.PacketDelayBeforePlayback);
                Assert.Equal(7, packets.QosPrecendenceBits);
                Assert.Equal(5, packets.QosDTRBits);
            }
        }
    }
}
