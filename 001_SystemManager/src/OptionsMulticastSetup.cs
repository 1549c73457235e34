/*
 * A user control with text boxes for the multicast address and port. LoadSettings fills the boxes
 * from deserialized settings. saveToXML writes their text as a Multicast element with MulticastIP
 * and MulticastPort children into a writer that is already positioned inside the options root.
 */
using System.Windows.Forms;
using System.Xml;


namespace System_Manager
{
    public class OptionsMulticastSetup : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        public OptionsMulticastSetup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call this between BeginWriteOptions and EndWriteOptions so that Multicast is written
        /// inside the SystemMonitorOptions root.
        /// </summary>
        /// <summary>
        /// Shows saved settings; where nothing was saved, the default address and port.
        /// </summary>
        public void LoadSettings(OptionsMulticastSettings settings)
        {
            // The ?? operator falls back to the default only when the element was absent and so is
            // null. An empty saved string is shown as empty. For example, a file with no
            // MulticastIP shows the default address.
            multicastIPTextBox.Text = settings.IPAtt ?? settings.IP.ToString();
            // The same rule applies here: a missing MulticastPort shows the default port 7635.
            multicastPortTextBox.Text = settings.portAtt ?? settings.Port.ToString();
        }

        public void saveToXML(XmlTextWriter writer)
        {
            writer.WriteStartElement("Multicast");

            //This is a lame hack but writer does not properly support writing empty strings like "".
            writer.WriteStartElement("MulticastIP");
            // The text is written exactly as typed, with no check that it parses as an address.
            // Child elements with text content are the form that the XmlElement attributes on
            // OptionsMulticastSettings read back.
            writer.WriteString(multicastIPTextBox.Text);
            writer.WriteEndElement();
         
            writer.WriteStartElement("MulticastPort");
            writer.WriteString(multicastPortTextBox.Text);
            writer.WriteEndElement();

            // This closes only the Multicast element, so the caller's writer stays open for
            // further sections and for EndWriteOptions.
            writer.WriteEndElement();
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is null when the designer added no components that need disposal, hence
            // the check.
            if( disposing && (components != null) )
                components.Dispose();
            base.Dispose( disposing );
        }

        private System.Windows.Forms.GroupBox multicastGroupBox;
        private PortTextBox multicastPortTextBox;
        private System.Windows.Forms.Label label3;
        private IPTextBox multicastIPTextBox;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsMulticastSetup));
            this.multicastGroupBox = new System.Windows.Forms.GroupBox();
            this.multicastPortTextBox = new System_Manager.PortTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.multicastIPTextBox = new System_Manager.IPTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.multicastGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // multicastGroupBox
            // 
            this.multicastGroupBox.Controls.Add(this.multicastPortTextBox);
            this.multicastGroupBox.Controls.Add(this.label3);
            this.multicastGroupBox.Controls.Add(this.multicastIPTextBox);
            this.multicastGroupBox.Controls.Add(this.label2);
            this.multicastGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multicastGroupBox.Location = new System.Drawing.Point(0, 0);
            this.multicastGroupBox.Name = "multicastGroupBox";
            this.multicastGroupBox.Size = new System.Drawing.Size(269, 49);
            this.multicastGroupBox.TabIndex = 7;
            this.multicastGroupBox.TabStop = false;
            this.multicastGroupBox.Text = "Multicast";
            // 
            // multicastPortTextBox
            // 
            this.multicastPortTextBox.Location = new System.Drawing.Point(208, 19);
            this.multicastPortTextBox.MaxLength = 7;
            this.multicastPortTextBox.Name = "multicastPortTextBox";
            this.multicastPortTextBox.Size = new System.Drawing.Size(50, 20);
            this.multicastPortTextBox.TabIndex = 7;
            this.multicastPortTextBox.Text = "0";
            this.multicastPortTextBox.Value = ((uint)(0u));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Port";
            // 
            // multicastIPTextBox
            // 
            this.multicastIPTextBox.Location = new System.Drawing.Point(33, 21);
            this.multicastIPTextBox.Name = "multicastIPTextBox";
            this.multicastIPTextBox.Size = new System.Drawing.Size(128, 18);
            this.multicastIPTextBox.TabIndex = 4;
            this.multicastIPTextBox.ToolTipText = "";
            this.multicastIPTextBox.Value = System.Net.IPAddress.Parse("0.0.0.0");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "IP";
            // 
            // OptionsMulticastSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.multicastGroupBox);
            this.Name = "OptionsMulticastSetup";
            this.Size = new System.Drawing.Size(269, 49);
            this.multicastGroupBox.ResumeLayout(false);
            this.multicastGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
