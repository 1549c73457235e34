using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Launch
{
    /// <summary>
    /// How the console starts: its default design, last launched design and executable, shown
    /// read-only since LaunchSetup discards writes to them, and the fail-over behaviour, chosen from
    /// the descriptions of the FailOverBehavior values and written back when the choice changes.
    /// </summary>
    public class LaunchSetupGUI : UserControl
    {
        /// <summary>
        /// The combo box's items are the descriptions of these values, in this order.
        /// </summary>
        private static readonly LaunchSetup.FailOverBehavior[] FailOverBehaviors =
            (LaunchSetup.FailOverBehavior[])Enum.GetValues(typeof(LaunchSetup.FailOverBehavior));

        private LaunchSetup _launch;
        private bool _refreshing;
        private GroupBox launchGroupBox = new GroupBox();
        private TextBox defaultDesignTextBox = new TextBox();
        private TextBox lastLaunchedDesignTextBox = new TextBox();
        private TextBox executableTextBox = new TextBox();
        private ComboBox failOverBehaviorComboBox = new ComboBox();

        public LaunchSetupGUI()
        {
            SuspendLayout();
            launchGroupBox.Text = "Launch";
            launchGroupBox.Dock = DockStyle.Fill;
            AddRow("Default Design:", defaultDesignTextBox, "defaultDesignTextBox", 19, 396);
            AddRow("Last Launched Design:", lastLaunchedDesignTextBox, "lastLaunchedDesignTextBox", 45, 396);
            AddRow("Executable:", executableTextBox, "executableTextBox", 71, 396);
            AddRow("Fail-over Behavior:", failOverBehaviorComboBox, "failOverBehaviorComboBox", 97, 200);
            defaultDesignTextBox.ReadOnly = lastLaunchedDesignTextBox.ReadOnly = executableTextBox.ReadOnly = true;
            failOverBehaviorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (LaunchSetup.FailOverBehavior behavior in FailOverBehaviors)
                failOverBehaviorComboBox.Items.Add(GeneralUtility.GetDescription(behavior));
            failOverBehaviorComboBox.SelectedIndexChanged += new EventHandler(failOverBehaviorComboBox_SelectedIndexChanged);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(launchGroupBox);
            Size = new Size(548, 136);
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a labelled control of the given width at the given height of the group box.
        /// </summary>
        private void AddRow(string text, Control control, string name, int top, int width)
        {
            Label label = new Label();
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.SetBounds(6, top, 130, 20);
            control.Name = name;
            control.SetBounds(142, top, width, 20);
            launchGroupBox.Controls.Add(label);
            launchGroupBox.Controls.Add(control);
        }

        /// <summary>
        /// Must be set before RefreshAll.
        /// </summary>
        internal LaunchSetup AssociatedData
        {
            set { _launch = value; }
        }

        /// <summary>
        /// A stored fail-over value that names no FailOverBehavior leaves the combo box unselected.
        /// </summary>
        public void RefreshAll()
        {
            _refreshing = true;
            defaultDesignTextBox.Text = _launch.DefaultDesign;
            lastLaunchedDesignTextBox.Text = _launch.LastLaunchedDesign;
            executableTextBox.Text = _launch.Executable;
            failOverBehaviorComboBox.SelectedIndex = Array.IndexOf(FailOverBehaviors, _launch.FailOverBehaviorSetting);
            _refreshing = false;
        }

        private void failOverBehaviorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_refreshing && _launch != null && failOverBehaviorComboBox.SelectedIndex >= 0)
                _launch.FailOverBehaviorSetting = FailOverBehaviors[failOverBehaviorComboBox.SelectedIndex];
        }
    }
}
