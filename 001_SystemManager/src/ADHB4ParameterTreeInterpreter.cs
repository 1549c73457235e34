/*
 * Reports which setup parameters the user has checked in a form's tree view. It reads the Checked
 * state of nodes at fixed positions under the first root node, which is _tree[0]. Its direct
 * children are account management (0), Ethernet (1), gain (2) and system (3). The nested group
 * classes mirror those branches. Every property reads the live node on each access, so results
 * follow the user's current checks, and moving or removing a node throws or returns the wrong
 * flag.
 */
using System.Windows.Forms;

namespace System_Manager
{
    /// <summary>
    /// Reads tree as defined in ADHB4SetupForm. Works with preconditions on the nodes that the nodes
    /// do not change indices in which they are organized and remain as checkboxes. Also ensures no changes to
    /// the ADHB4SetupForms treeview.Nodes
    /// </summary>
    internal class ADHB4ParameterTreeInterpreter
    {
        public class EthernetParameters
        {
            /// <summary>
            /// Only the branch node itself is read here. Any children of the Ethernet branch are
            /// not exposed individually.
            /// </summary>
            public bool All => _tree[0].Nodes[1].Checked;
        }

        internal EthernetParameters Ethernet => _ethernet;

        public class GainParameters
        {
            /// <summary>
            /// The gain branch is child 2 of the root. Its four children are read by position in
            /// the order gain, noise threshold, NENA gain and recorder output.
            /// </summary>
            public bool All => _tree[0].Nodes[2].Checked;
            public bool MicrophoneInputGain => _tree[0].Nodes[2].Nodes[0].Checked;
            public bool MicrophoneInputNoiseThreshold => _tree[0].Nodes[2].Nodes[1].Checked;
            public bool NENAGain => _tree[0].Nodes[2].Nodes[2].Checked;
            public bool RecorderOutput => _tree[0].Nodes[2].Nodes[3].Checked;
        }

        internal GainParameters Gain => _gain;

        public class SystemParameters
        {
            public bool All => _tree[0].Nodes[3].Checked;
            public bool DeskMic => _tree[0].Nodes[3].Nodes[0].Checked;
            public bool Headset => _tree[0].Nodes[3].Nodes[1].Checked;
            public bool ConsoleGeneratedPTT => _tree[0].Nodes[3].Nodes[2].Checked;
            public bool Footswitch => _tree[0].Nodes[3].Nodes[3].Checked;
            public bool NENAPTT => _tree[0].Nodes[3].Nodes[4].Checked;
            public bool PTTPriority => _tree[0].Nodes[3].Nodes[5].Checked;
            public bool Recorder => _tree[0].Nodes[3].Nodes[6].Checked;
            /// <summary>
            /// Index 7 is the last of the eight children of the system branch. Adding a node before
            /// it shifts every later index.
            /// </summary>
            public bool SystemParams => _tree[0].Nodes[3].Nodes[7].Checked;
        }

        internal SystemParameters System
        {
            get => _system;
            set => _system = value;
        }
        
        
        /// <summary>
        /// This is the root node's own check, read independently of the state of its children.
        /// </summary>
        public bool All => _tree[0].Checked;

        public bool AccountManagement => _tree[0].Nodes[0].Checked;

        /// <summary>
        /// The field is static so that the nested classes, which hold no reference to the outer
        /// instance, can reach it. Each constructor call replaces it, so every instance reads the
        /// tree passed most recently.
        /// </summary>
        private static TreeNodeCollection _tree;

        private EthernetParameters _ethernet; 
        private GainParameters _gain; 
        private SystemParameters _system;
        
        public ADHB4ParameterTreeInterpreter(TreeNodeCollection tree)
        {
            _tree = tree;
            _ethernet = new EthernetParameters();
            _gain = new GainParameters();
            _system = new SystemParameters();
        }
    }
}
