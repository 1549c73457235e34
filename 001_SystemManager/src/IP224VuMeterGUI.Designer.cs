using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace System_Manager
{
    public partial class IP224VuMeterGUI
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
            this._vuMeterLineGUI2 = new System_Manager.VuMeterLineGUI();
            this._vuMeterLineGUI1 = new System_Manager.VuMeterLineGUI();
            this.SuspendLayout();
            // 
            // _vuMeterLineGUI2
            // 
            this._vuMeterLineGUI2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vuMeterLineGUI2.LineIndex = 2;
            this._vuMeterLineGUI2.Location = new System.Drawing.Point(3, 220);
            this._vuMeterLineGUI2.Name = "_vuMeterLineGUI2";
            this._vuMeterLineGUI2.RxIp = "0.0.0.0";
            this._vuMeterLineGUI2.RxPort = "0";
            this._vuMeterLineGUI2.Size = new System.Drawing.Size(617, 214);
            this._vuMeterLineGUI2.TabIndex = 55;
            this._vuMeterLineGUI2.TxIp = "0.0.0.0";
            this._vuMeterLineGUI2.TxPort = "0";
            // 
            // _vuMeterLineGUI1
            // 
            this._vuMeterLineGUI1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._vuMeterLineGUI1.LineIndex = 1;
            this._vuMeterLineGUI1.Location = new System.Drawing.Point(3, 2);
            this._vuMeterLineGUI1.Name = "_vuMeterLineGUI1";
            this._vuMeterLineGUI1.RxIp = "0.0.0.0";
            this._vuMeterLineGUI1.RxPort = "0";
            this._vuMeterLineGUI1.Size = new System.Drawing.Size(617, 214);
            this._vuMeterLineGUI1.TabIndex = 54;
            this._vuMeterLineGUI1.TxIp = "0.0.0.0";
            this._vuMeterLineGUI1.TxPort = "0";
            // 
            // IP224VuMeterGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._vuMeterLineGUI2);
            this.Controls.Add(this._vuMeterLineGUI1);
            this.Name = "IP224VuMeterGUI";
            this.Size = new System.Drawing.Size(625, 437);
            this.ResumeLayout(false);

        }

        #endregion
        private VuMeterLineGUI _vuMeterLineGUI2;
        private VuMeterLineGUI _vuMeterLineGUI1;

    }
}
