/*
 * Builds the Options dialog in code: a tab control with a Multicast page holding an
 * OptionsMulticastSetup control and a Designer page with a path box and a browse button, above OK
 * and Cancel. The constructor ends by calling ShowSaved, which deserializes OptionsSettings from
 * the reader that OptionsFileIO opens and fills both pages, so every control must exist before
 * that call. OK writes the multicast control's settings back through OptionsFileIO's writer and
 * the path into the user settings, then closes with DialogResult.OK. Cancel only closes, leaving
 * the file and the settings as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace System_Manager
{
    /// <summary>
    /// Tools > Options: the Multicast page, kept in SystemMonitorOptions.xml through
    /// OptionsFileIO, and the Designer page, the path of C-Soft Designer's executable (the
    /// DesignerFilePath user setting). It opens with what was saved; OK saves both, Cancel changes
    /// nothing.
    /// </summary>
    public class OptionsDialog : Form
    {
        private TabControl optionsTabControl = new TabControl();
        /// <summary>
        /// Created with the field so ShowSaved can load it; its LoadSettings and saveToXML are the
        /// only way the dialog reads or writes multicast options.
        /// </summary>
        private OptionsMulticastSetup multicast = new OptionsMulticastSetup();
        private TextBox designerPathTextBox = new TextBox();
        private Button browseButton = new Button();
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        public OptionsDialog()
        {
            TabPage multicastTabPage = new TabPage("Multicast");
            multicast.Location = new Point(6, 6);
            multicastTabPage.Controls.Add(multicast);

            TabPage designerTabPage = new TabPage("Designer");
            Label designerLabel = new Label();
            designerLabel.Text = "C-Soft Designer executable:";
            designerLabel.SetBounds(6, 9, 300, 15);
            designerPathTextBox.Name = "designerPathTextBox";
            designerPathTextBox.SetBounds(6, 27, 280, 20);
            browseButton.Text = "Browse...";
            browseButton.SetBounds(292, 25, 75, 23);
            browseButton.Click += new EventHandler(browseButton_Click);
            designerTabPage.Controls.AddRange(new Control[] { designerLabel, designerPathTextBox, browseButton });

            optionsTabControl.SetBounds(6, 6, 388, 110);
            optionsTabControl.TabPages.AddRange(new TabPage[] { multicastTabPage, designerTabPage });
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.SetBounds(238, 122, 75, 23);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = "Cancel";
            // With DialogResult set on the button, a click closes the modal dialog as Cancel
            // without any handler, so nothing is written.
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(319, 122, 75, 23);

            Text = "Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 151);
            // Enter runs okButton_Click and Escape presses Cancel, so the keyboard takes the same
            // paths as the buttons.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { optionsTabControl, okButton, cancelButton });

            ShowSaved();
        }

        /// <summary>
        /// The options file read back (nothing saved yet leaves the defaults) and the setting.
        /// </summary>
        private void ShowSaved()
        {
            OptionsSettings settings = new OptionsSettings();
            // The reader is closed in the finally below whether or not deserializing succeeds, so
            // the file is released even when the catch swallows the error.
            XmlTextReader reader = new OptionsFileIO().OptionsReader;
            try
            {
                settings = (OptionsSettings)new XmlSerializer(typeof(OptionsSettings)).Deserialize(reader);
            }
            catch (InvalidOperationException)
            {
                // The file is new and empty: nothing was saved yet.
            }
            finally
            {
                reader.Close();
            }
            // Runs after the try, so when deserializing fails the page shows the values of a
            // freshly constructed OptionsSettings.
            multicast.LoadSettings(settings.multicast);
            designerPathTextBox.Text = Properties.Settings.Default.DesignerFilePath;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*";
                // Seeds the picker with the current path; the box changes only when the user
                // confirms the picker with OK.
                dialog.FileName = designerPathTextBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    designerPathTextBox.Text = dialog.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            OptionsFileIO file = new OptionsFileIO();
            // BeginWriteOptions must come before saveToXML and EndWriteOptions after it, because
            // the multicast control writes into the writer that these two calls open and finish.
            file.BeginWriteOptions();
            multicast.saveToXML(file.OptionsWriter);
            file.EndWriteOptions();
            Properties.Settings.Default.DesignerFilePath = designerPathTextBox.Text;
            // Save persists the user setting; without it the new path would last only until the
            // application exits.
            Properties.Settings.Default.Save();
            // Setting DialogResult closes the modal dialog and tells the caller that the options
            // were saved.
            DialogResult = DialogResult.OK;
        }
    }
}
