using System.ComponentModel;
using System.Windows.Forms;

namespace System_Manager
{
    public partial class VuMeterLineGUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._groupBox = new System.Windows.Forms.GroupBox();
            this._vuMeterHalfLineGUI_Tx = new System_Manager.VuMeterHalfLineGUI();
            this._vuMeterHalfLineGUI_Rx = new System_Manager.VuMeterHalfLineGUI();
            this._groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBox
            // 
            this._groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._groupBox.Controls.Add(this._vuMeterHalfLineGUI_Tx);
            this._groupBox.Controls.Add(this._vuMeterHalfLineGUI_Rx);
            this._groupBox.Location = new System.Drawing.Point(3, 0);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(609, 213);
            this._groupBox.TabIndex = 48;
            this._groupBox.TabStop = false;
            this._groupBox.Text = "Line 1";
            // 
            // _vuMeterHalfLineGUI_Tx
            // 
            this._vuMeterHalfLineGUI_Tx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vuMeterHalfLineGUI_Tx.Ip = "0.0.0.0";
            this._vuMeterHalfLineGUI_Tx.Location = new System.Drawing.Point(2, 111);
            this._vuMeterHalfLineGUI_Tx.Name = "_vuMeterHalfLineGUI_Tx";
            this._vuMeterHalfLineGUI_Tx.Port = "0";
            this._vuMeterHalfLineGUI_Tx.Size = new System.Drawing.Size(601, 86);
            this._vuMeterHalfLineGUI_Tx.TabIndex = 52;
            // 
            // _vuMeterHalfLineGUI_Rx
            // 
            this._vuMeterHalfLineGUI_Rx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vuMeterHalfLineGUI_Rx.Ip = "0.0.0.0";
            this._vuMeterHalfLineGUI_Rx.Location = new System.Drawing.Point(2, 19);
            this._vuMeterHalfLineGUI_Rx.Name = "_vuMeterHalfLineGUI_Rx";
            this._vuMeterHalfLineGUI_Rx.Port = "0";
            this._vuMeterHalfLineGUI_Rx.Size = new System.Drawing.Size(601, 86);
            this._vuMeterHalfLineGUI_Rx.TabIndex = 51;
            // 
            // VuMeterLineGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._groupBox);
            this.Name = "VuMeterLineGUI";
            this.Size = new System.Drawing.Size(617, 204);
            this._groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox _groupBox;
        private VuMeterHalfLineGUI _vuMeterHalfLineGUI_Rx;
        private VuMeterHalfLineGUI _vuMeterHalfLineGUI_Tx;
    }
}
