using System;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.DesignArchive
{
    /// <summary>
    /// The design that the console holds, as read from it: its name and size, the archive that was
    /// last written to it, and an Edit Design button that asks for the design to be opened in
    /// C-Soft Designer (the device class does that).
    /// </summary>
    public class DesignArchiveGUI : UserControl
    {
        private DesignParameters _design;
        private string _lastWrittenDesignArchive;
        private GroupBox designGroupBox = new GroupBox();
        private Label designNameLabel = new Label();
        private Label designSizeLabel = new Label();
        private TextBox lastWrittenArchiveTextBox = new TextBox();
        private Button editDesignButton = new Button();

        public DesignArchiveGUI()
        {
            SuspendLayout();
            designGroupBox.SetBounds(0, 0, 440, 180);
            designGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            designGroupBox.Text = "Design";
            AddCaption("Name:", 28);
            designNameLabel.Name = "designNameLabel";
            designNameLabel.AutoEllipsis = true;
            designNameLabel.SetBounds(140, 28, 285, 15);
            AddCaption("Size:", 52);
            designSizeLabel.Name = "designSizeLabel";
            designSizeLabel.SetBounds(140, 52, 285, 15);
            AddCaption("Last written archive:", 76);
            lastWrittenArchiveTextBox.Name = "lastWrittenArchiveTextBox";
            lastWrittenArchiveTextBox.ReadOnly = true;
            lastWrittenArchiveTextBox.SetBounds(15, 96, 410, 20);
            lastWrittenArchiveTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editDesignButton.Name = "editDesignButton";
            editDesignButton.Text = "Edit Design";
            editDesignButton.SetBounds(325, 135, 100, 23);
            editDesignButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editDesignButton.Click += new EventHandler(editDesignButton_Click);
            Label editLabel = new Label();
            editLabel.Text = "Opens the design in C-Soft Designer.";
            editLabel.SetBounds(15, 140, 300, 15);
            designGroupBox.Controls.AddRange(new Control[] { designNameLabel, designSizeLabel,
                lastWrittenArchiveTextBox, editLabel, editDesignButton });
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(designGroupBox);
            Size = new Size(440, 300);
            ResumeLayout(false);
        }

        /// <summary>
        /// Occurs when the user asks to edit the design.
        /// </summary>
        public event EventHandler EditDesignButtonPressed;

        /// <summary>
        /// The console's design; null when none was read. Shown by RefreshAll.
        /// </summary>
        public DesignParameters AssociatedData
        {
            set { _design = value; }
        }

        /// <summary>
        /// The path of the archive last written to the console; null or empty when none was. Shown
        /// by RefreshAll.
        /// </summary>
        public string LastWrittenDesignArchive
        {
            set { _lastWrittenDesignArchive = value; }
        }

        /// <summary>
        /// Shows the design and the archive; Edit Design is enabled only when there is a design.
        /// </summary>
        public void RefreshAll()
        {
            bool hasDesign = _design != null && _design.HasDesign;
            if (hasDesign)
            {
                designNameLabel.Text = String.IsNullOrEmpty(_design.DesignName) ? "(no name)" : _design.DesignName;
                designSizeLabel.Text = String.Format("{0:N0} bytes", _design.DesignLength);
            }
            else
            {
                designNameLabel.Text = "(none read from the console)";
                designSizeLabel.Text = "";
            }
            lastWrittenArchiveTextBox.Text = String.IsNullOrEmpty(_lastWrittenDesignArchive) ? "(none)" : _lastWrittenDesignArchive;
            editDesignButton.Enabled = hasDesign;
        }

        private void AddCaption(string text, int top)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(15, top, 120, 15);
            designGroupBox.Controls.Add(label);
        }

        private void editDesignButton_Click(object sender, EventArgs e)
        {
            EditDesignButtonPressed?.Invoke(this, EventArgs.Empty);
        }
    }
}
