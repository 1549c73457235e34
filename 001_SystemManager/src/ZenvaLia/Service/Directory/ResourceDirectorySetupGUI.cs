/*
 * Lets the user edit four resource directory paths (audio, images, sounds and GPS) held in a
 * DirectorySetup object. RefreshAll copies the stored paths into the text boxes. Each box writes
 * its text back only when it loses focus, so an edit reaches the data once focus leaves that box.
 * AssociatedData must be set before RefreshAll is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Directory
{
    public class ResourceDirectorySetupGUI : UserControl
    {
        #region Fields
        private IContainer components;
        private GroupBox ResourceDirectoryGroupBox;
        private TextBox gpsDirectoryTextBox;
        private Label label4;
        private TextBox soundsDirectoryTextBox;
        private Label label3;
        private TextBox imageDirectoryTextBox;
        private Label label2;
        private Label label1;
        private TextBox audioDirectoryTextBox;
        #endregion

        #region Contructors
        public ResourceDirectorySetupGUI()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The getter is private, so outside code can only attach the data object; this control
        /// reads it for refresh and write-back.
        /// </summary>
        internal DirectorySetup AssociatedData { private get; set; }

        #region Methods

        /// <summary>
        /// AssociatedData is dereferenced without a null check, so calling this before the data is
        /// attached throws NullReferenceException.
        /// </summary>
        internal void RefreshAll()
        {
            audioDirectoryTextBox.Text = AssociatedData.AudioRecordingDirectory;
            imageDirectoryTextBox.Text = AssociatedData.ImageDirectory;
            soundsDirectoryTextBox.Text = AssociatedData.SoundsDirectory;
            gpsDirectoryTextBox.Text = AssociatedData.GpsDirectory;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child controls in the Controls collection are released by base.Dispose, not by this
            // branch.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event handlers

        private void audioDirectoryTextBox_LostFocus(object sender, EventArgs e)
        {
            // The null check lets focus leave a box before data is attached without throwing; the
            // typed text is then not stored anywhere. No check is made on the path itself.
            if (AssociatedData != null)
            {
                AssociatedData.AudioRecordingDirectory = audioDirectoryTextBox.Text;
            }
        }

        private void imageDirectoryTextBox_LostFocus(object sender, EventArgs e)
        {
            if (AssociatedData != null)
            {
                AssociatedData.ImageDirectory = imageDirectoryTextBox.Text;
            }
        }

        private void soundsDirectoryTextBox_LostFocus(object sender, EventArgs e)
        {
            if (AssociatedData != null)
            {
                AssociatedData.SoundsDirectory = soundsDirectoryTextBox.Text;
            }
        }

        private void gpsDirectoryTextBox_LostFocus(object sender, EventArgs e)
        {
            if (AssociatedData != null)
            {
                AssociatedData.GpsDirectory = gpsDirectoryTextBox.Text;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ResourceDirectoryGroupBox = new System.Windows.Forms.GroupBox();
            this.gpsDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.soundsDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.imageDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.audioDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.ResourceDirectoryGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResourceDirectoryGroupBox
            // 
            this.ResourceDirectoryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ResourceDirectoryGroupBox.Controls.Add(this.gpsDirectoryTextBox);
            this.ResourceDirectoryGroupBox.Controls.Add(this.label4);
            this.ResourceDirectoryGroupBox.Controls.Add(this.soundsDirectoryTextBox);
            this.ResourceDirectoryGroupBox.Controls.Add(this.label3);
            this.ResourceDirectoryGroupBox.Controls.Add(this.imageDirectoryTextBox);
            this.ResourceDirectoryGroupBox.Controls.Add(this.label2);
            this.ResourceDirectoryGroupBox.Controls.Add(this.label1);
            this.ResourceDirectoryGroupBox.Controls.Add(this.audioDirectoryTextBox);
            this.ResourceDirectoryGroupBox.Location = new System.Drawing.Point(3, 3);
            this.ResourceDirectoryGroupBox.Name = "ResourceDirectoryGroupBox";
            this.ResourceDirectoryGroupBox.Size = new System.Drawing.Size(592, 168);
            this.ResourceDirectoryGroupBox.TabIndex = 1;
            this.ResourceDirectoryGroupBox.TabStop = false;
            this.ResourceDirectoryGroupBox.Text = "Resource Directory";
            // 
            // gpsDirectoryTextBox
            // 
            this.gpsDirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpsDirectoryTextBox.Location = new System.Drawing.Point(63, 134);
            this.gpsDirectoryTextBox.Name = "gpsDirectoryTextBox";
            this.gpsDirectoryTextBox.Size = new System.Drawing.Size(513, 20);
            this.gpsDirectoryTextBox.TabIndex = 8;
            this.gpsDirectoryTextBox.LostFocus += new System.EventHandler(this.gpsDirectoryTextBox_LostFocus);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "GPS:";
            // 
            // soundsDirectoryTextBox
            // 
            this.soundsDirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.soundsDirectoryTextBox.Location = new System.Drawing.Point(63, 98);
            this.soundsDirectoryTextBox.Name = "soundsDirectoryTextBox";
            this.soundsDirectoryTextBox.Size = new System.Drawing.Size(513, 20);
            this.soundsDirectoryTextBox.TabIndex = 6;
            this.soundsDirectoryTextBox.LostFocus += new System.EventHandler(this.soundsDirectoryTextBox_LostFocus);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Sounds:";
            // 
            // imageDirectoryTextBox
            // 
            this.imageDirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.imageDirectoryTextBox.Location = new System.Drawing.Point(63, 62);
            this.imageDirectoryTextBox.Name = "imageDirectoryTextBox";
            this.imageDirectoryTextBox.Size = new System.Drawing.Size(513, 20);
            this.imageDirectoryTextBox.TabIndex = 4;
            this.imageDirectoryTextBox.LostFocus += new System.EventHandler(this.imageDirectoryTextBox_LostFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Images:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Audio:";
            // 
            // audioDirectoryTextBox
            // 
            this.audioDirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.audioDirectoryTextBox.Location = new System.Drawing.Point(63, 26);
            this.audioDirectoryTextBox.Name = "audioDirectoryTextBox";
            this.audioDirectoryTextBox.Size = new System.Drawing.Size(513, 20);
            this.audioDirectoryTextBox.TabIndex = 0;
            this.audioDirectoryTextBox.LostFocus += new System.EventHandler(this.audioDirectoryTextBox_LostFocus);
            // 
            // ResourceDirectorySetupGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ResourceDirectoryGroupBox);
            this.Name = "ResourceDirectorySetupGUI";
            this.Size = new System.Drawing.Size(598, 174);
            this.ResourceDirectoryGroupBox.ResumeLayout(false);
            this.ResourceDirectoryGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
