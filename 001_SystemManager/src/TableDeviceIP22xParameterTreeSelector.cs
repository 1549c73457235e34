using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System_Manager
{
	public class TableDeviceIP22xParameterTreeSelector : UserControl
	{
		#region Variables

		private IContainer components;
		private TreeView parameterSelectionTreeView;

		#endregion
		//-------------------------------------------------------------------------------------------------
		#region Constructors + Destructor

		public TableDeviceIP22xParameterTreeSelector()
		{
			InitializeComponent();

		}

		#endregion
		//-------------------------------------------------------------------------------------------------
		#region Public functions


		public TreeView Tree
		{
			// Returns the control itself, so callers can read or change its nodes and check states
			// directly.
			get { return parameterSelectionTreeView; }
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("CTCSS");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Line 1", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("CTCSS");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Line 2", new System.Windows.Forms.TreeNode[] {
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Per Line Setup", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("All Parameters", new System.Windows.Forms.TreeNode[] {
            treeNode5});
            this.parameterSelectionTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // parameterSelectionTreeView
            // 
            this.parameterSelectionTreeView.CheckBoxes = true;
            this.parameterSelectionTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameterSelectionTreeView.Location = new System.Drawing.Point(0, 0);
            this.parameterSelectionTreeView.Name = "parameterSelectionTreeView";
            treeNode1.Name = "line1CTCSSNode";
            treeNode1.Text = "CTCSS";
            treeNode2.Name = "line1Node";
            treeNode2.Text = "Line 1";
            treeNode3.Name = "line2CTCSSNode";
            treeNode3.Text = "CTCSS";
            treeNode4.Name = "line2Node";
            treeNode4.Text = "Line 2";
            treeNode5.Name = "perLineNode";
            treeNode5.Text = "Per Line Setup";
            treeNode6.Name = "allParametersNode";
            treeNode6.Text = "All Parameters";
            this.parameterSelectionTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode6});
            this.parameterSelectionTreeView.Size = new System.Drawing.Size(230, 341);
            this.parameterSelectionTreeView.TabIndex = 8;
            // 
            // TableDeviceParameterTreeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.parameterSelectionTreeView);
            this.Name = "TableDeviceParameterTreeSelector";
            this.Size = new System.Drawing.Size(230, 341);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
