using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System_Manager;
using Xunit;
using static SystemManager.Tests.ADHB4FileTests;

namespace SystemManager.Tests
{
    /// <summary>
    /// Tools > Options. The tests leave the options file and the Designer path setting as they
    /// found them.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private readonly string _designerFilePath = System_Manager.Properties.Settings.Default.DesignerFilePath;
        private readonly string _optionsFile = Path.Combine(Application.StartupPath, "SystemMonitorOptions.xml");
        private readonly string _designer = Path.Combine(Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            System_Manager.Properties.Settings.Default.DesignerFilePath = _designerFilePath;
            System_Manager.Properties.Settings.Default.Save();
            File.Delete(_optionsFile);
            File.Delete(_designer);
            File.Delete(_designer + ".args");
        }

        /// <summary>
        /// The Multicast values and the Designer path set in the dialog and kept with OK are in the
        /// options file and the setting, a new dialog shows them, and the launcher starts the
        /// program at that path with its arguments.
        /// </summary>
        [Fact]
        public void OptionsKeptWithOkAreShownAgainAndTheLauncherStartsTheDesignerPath()
        {
            File.WriteAllText(_designer, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x " + _designer).WaitForExit();

            using (OptionsDialog dialog = new OptionsDialog())
            {
                Find(dialog, "multicastIPTextBox").Text = "239.1.2.3";
                Find(dialog, "multicastPortTextBox").Text = "7700";
                Find(dialog, "designerPathTextBox").Text = _designer;
                Raise(Find(dialog, "okButton"), "OnClick");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Contains("<MulticastIP>239.1.2.3</MulticastIP>", File.ReadAllText(_optionsFile));

            using (OptionsDialog dialog = new OptionsDialog())
            {
                Assert.Equal("239.1.2.3", Find(dialog, "multicastIPTextBox").Text);
                Assert.Equal("7700", Find(dialog, "multicastPortTextBox").Text);
                Assert.Equal(_designer, Find(dialog, "designerPathTextBox").Text);
            }

            Assert.True(ApplicationLauncher.LaunchZenvaLiaDesigner("design.zld", 5000));
            Assert.Equal("design.zld", File.ReadAllText(_designer + ".args").Trim());
        }

        /// <summary>
        /// Nothing saved yet: the dialog shows the default multicast target. An empty Designer path
        /// falls back to the default install location, which this machine lacks, so the launcher
        /// warns.
        /// </summary>
        [Fact]
        public void WithNothingSavedTheDefaultsAreUsed()
        {
            File.Delete(_optionsFile);
            using (OptionsDialog dialog = new OptionsDialog())
            {
                Assert.Equal("233.15.18.22", Find(dialog, "multicastIPTextBox").Text);
                Assert.Equal("7635", Find(dialog, "multicastPortTextBox").Text);
            }

            System_Manager.Properties.Settings.Default.DesignerFilePath = "";
            Assert.Equal("C-Soft Designer Launch Errror", DiscoveryTests.CloseMessageBoxShownBy(() => ApplicationLauncher.LaunchZenvaLiaDesigner("")));
            Assert.EndsWith(Path.Combine("C-Soft Designer", "ZenvaLiaDesigner.exe"), System_Manager.Properties.Settings.Default.DesignerFilePath);
        }
    }
}
