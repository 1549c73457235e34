using System.Drawing;
using System.Windows.Forms;

namespace System_Manager.ZenvaLia.Service.Directory
{
    /// <summary>
    /// The console's folders: the resource folders panel above the crossmute file panel, both over
    /// the same DirectorySetup.
    /// </summary>
    public class ZenvaLiaDirectorySetupGUI : UserControl
    {
        private ResourceDirectorySetupGUI resourceDirectory = new ResourceDirectorySetupGUI();
        private ZenvaLiaCrossmuteSetupGUI crossmute = new ZenvaLiaCrossmuteSetupGUI();

        public ZenvaLiaDirectorySetupGUI()
        {
            SuspendLayout();
            resourceDirectory.Name = "resourceDirectory";
            resourceDirectory.Dock = DockStyle.Top;
            resourceDirectory.Height = 174;
            crossmute.Name = "crossmute";
            crossmute.Dock = DockStyle.Fill;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Inherit;
            // Fill is added first so that it takes the room the Top panel leaves.
            Controls.Add(crossmute);
            Controls.Add(resourceDirectory);
            Size = new Size(419, 418);
            ResumeLayout(false);
        }

        /// <summary>
        /// Handed to both panels. Not null: the crossmute panel reads it as it is given.
        /// </summary>
        internal DirectorySetup AssociatedData
        {
            set
            {
                resourceDirectory.AssociatedData = value;
                crossmute.AssociatedData = value;
            }
        }

        public void RefreshAll()
        {
            resourceDirectory.RefreshAll();
            crossmute.RefreshAll();
        }
    }
}
