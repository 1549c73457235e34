using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Management
{
    /// <summary>
    /// Requests sent straight to an online console: Identify, Restart C-Soft and Restart Device.
    /// The page only raises the events; the tab pages send the requests. Both restarts take the
    /// console out of use, so they are raised only after the user confirms them.
    /// </summary>
    public class ManagementGUI : UserControl
    {
        private GroupBox managementGroupBox = new GroupBox();
        private Button identifyButton;
        private Button restartZenvaLiaButton;
        private Button restartDeviceButton;

        public ManagementGUI()
        {
            SuspendLayout();
            managementGroupBox.Dock = DockStyle.Fill;
            managementGroupBox.Text = "Management";
            identifyButton = AddRow("identifyButton", "Identify", 28,
                "Asks the console to identify itself.",
                new EventHandler(identifyButton_Click));
            restartZenvaLiaButton = AddRow("restartZenvaLiaButton", "Restart C-Soft", 88,
                "Restarts the C-Soft application on the console. The position cannot be used until C-Soft has started again.",
                new EventHandler(restartZenvaLiaButton_Click));
            restartDeviceButton = AddRow("restartDeviceButton", "Restart Device", 148,
                "Restarts the whole console. The position cannot be used until the console has started again.",
                new EventHandler(restartDeviceButton_Click));
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(managementGroupBox);
            Size = new Size(479, 222);
            ResumeLayout(false);
        }

        /// <summary>
        /// Occurs when the user asks the console to identify itself.
        /// </summary>
        public event EventHandler IdentifyButtonPressed;

        /// <summary>
        /// Occurs when the user has asked for, and confirmed, a restart of C-Soft.
        /// </summary>
        public event EventHandler RestartZenvaLiaButtonPressed;

        /// <summary>
        /// Occurs when the user has asked for, and confirmed, a restart of the console.
        /// </summary>
        public event EventHandler RestartDeviceButtonPressed;

        /// <summary>
        /// Adds a button and the label that says what it does, at the given height of the group box.
        /// </summary>
        private Button AddRow(string name, string text, int top, string description, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(15, top, 110, 23);
            button.Click += click;
            Label label = new Label();
            label.Text = description;
            label.SetBounds(135, top + 4, 330, 45);
            managementGroupBox.Controls.Add(button);
            managementGroupBox.Controls.Add(label);
            return button;
        }

        private void identifyButton_Click(object sender, EventArgs e)
        {
            IdentifyButtonPressed?.Invoke(this, EventArgs.Empty);
        }

        private void restartZenvaLiaButton_Click(object sender, EventArgs e)
        {
            if (Confirm("Restart C-Soft", "Restart C-Soft on this console now?\r\n\r\nThe position cannot be used until C-Soft has started again."))
                RestartZenvaLiaButtonPressed?.Invoke(this, EventArgs.Empty);
        }

        private void restartDeviceButton_Click(object sender, EventArgs e)
        {
            if (Confirm("Restart Device", "Restart this console now?\r\n\r\nThe position cannot be used until the console has started again."))
                RestartDeviceButtonPressed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks the user; only Yes confirms. No is the default button, and closing the box any
        /// other way counts as No.
        /// </summary>
        private bool Confirm(string caption, string question)
        {
            return MessageBox.Show(this, question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
    }
}
