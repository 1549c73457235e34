/*
 * A user control that shows the rows of a TableDeviceFrequencySetup in a DataGridView inside a
 * group box. Setting AssociatedData points a BindingSource at the setup's Row array and attaches
 * that source to the grid. The grid builds its columns from the public properties of the row
 * class. Because the array itself is bound, edits in the grid go straight into the row objects. If
 * Create is called again on the setup, the grid keeps showing the old array until AssociatedData
 * is set again. RefreshAll does nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
    public class TableDeviceFrequencyTableGUI : UserControl
    {
        #region Variables

        private TableDeviceFrequencySetup _associatedData;

        private BindingSource _bindingSource;

        private IContainer components;
        private System.Windows.Forms.GroupBox frequencyGroupBox;
        private System.Windows.Forms.DataGridView frequencyDataGridView;

        #endregion
        //-------------------------------------------------------------------------------------------------
        #region Constructors + Destructor

        public TableDeviceFrequencyTableGUI()
        {
            InitializeComponent();

            _bindingSource = new BindingSource();

            // Columns come from the bound items, so adding a public property to
            // FrequencyTableDeviceRow adds a grid column.
            frequencyDataGridView.AutoGenerateColumns = true;
            frequencyDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
        }
        #endregion
        //-------------------------------------------------------------------------------------------------
        #region Public functions


        public TableDeviceFrequencySetup AssociatedData
        {
            set 
            {
                _associatedData = value;

                // A null value throws here, because its Row property is read.
                _bindingSource.DataSource = value.Row;

                // Attaching the grid after the source is filled lets the columns be generated from
                // the rows already present.
                frequencyDataGridView.DataSource = _bindingSource;
            }
        }

        //---------------------------------------------------------------------------------
        public void RefreshAll()
        {
        }

        #endregion
        //-------------------------------------------------------------------------------------------------
        #region Class destructor
        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        //-------------------------------------------------------------------------------------------------
        #region Windows Form Designer generated code

        ///<summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.frequencyGroupBox = new System.Windows.Forms.GroupBox();
            this.frequencyDataGridView = new System.Windows.Forms.DataGridView();
            this.frequencyGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // frequencyGroupBox
            // 
            this.frequencyGroupBox.Controls.Add(this.frequencyDataGridView);
            this.frequencyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencyGroupBox.Location = new System.Drawing.Point(0, 0);
            this.frequencyGroupBox.Name = "frequencyGroupBox";
            this.frequencyGroupBox.Size = new System.Drawing.Size(580, 380);
            this.frequencyGroupBox.TabIndex = 1;
            this.frequencyGroupBox.TabStop = false;
            this.frequencyGroupBox.Text = "Frequency Table";
            // 
            // frequencyDataGridView
            // 
            this.frequencyDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frequencyDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.frequencyDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.frequencyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frequencyDataGridView.Location = new System.Drawing.Point(6, 19);
            this.frequencyDataGridView.Name = "frequencyDataGridView";
            this.frequencyDataGridView.Size = new System.Drawing.Size(568, 355);
            this.frequencyDataGridView.TabIndex = 1;
            // 
            // TableDeviceFrequencyTableGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frequencyGroupBox);
            this.Name = "TableDeviceFrequencyTableGUI";
            this.Size = new System.Drawing.Size(580, 380);
            this.frequencyGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
