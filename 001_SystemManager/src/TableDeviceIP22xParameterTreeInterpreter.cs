/*
 * Reads which parameters are checked in the tree built by TableDeviceIP22xParameterTreeSelector.
 * The tree runs from All Parameters to Per Line Setup, then one node per line, each with a CTCSS
 * child. Each level is read by position, and line nodes are addressed by line index. The tree is
 * kept in a static field, so every instance and nested object reads the tree most recently passed
 * to any constructor. Values are read on each property access, so they follow the current check
 * state.
 */
using System;
using System.Windows.Forms;


namespace System_Manager
{
	class TableDeviceIP22xParameterTreeInterpreter
	{
		private const int ALL_PARAMETERS_NODE = 0;
		/// <summary>
		/// All three are 0 because at each level the node wanted is the first child.
		/// </summary>
		private const int PER_LINE_NODE = 0;
		private const int CTCSS_NODE = 0;
		/// <summary>
		/// Matches the two line nodes in the selector tree. Asking for more lines than the tree has
		/// makes reads throw ArgumentOutOfRangeException.
		/// </summary>
		private const short LINE_COUNT_LEGACY = 2;

		#region Class Interpretation: PerLineParameters

		public class PerLineParameters
		{
			#region Class Interpretation: LineParameters

			public class LineParameters
			{
				private int _lineIndex;

				public LineParameters(int lineIndex)
				{
					_lineIndex = lineIndex;
				}

				public Boolean All
				{
					// This reflects only the line node's own checkbox. TreeView does not pass
					// checks between parent and child nodes by itself.
					get { return _tree[ALL_PARAMETERS_NODE].Nodes[PER_LINE_NODE].Nodes[_lineIndex].Checked; }
				}

				public Boolean CTCSS
				{
					get { return _tree[ALL_PARAMETERS_NODE].Nodes[PER_LINE_NODE].Nodes[_lineIndex].Nodes[CTCSS_NODE].Checked; }
				}
			}

			#endregion

			//-------------------------------------------------------------------------------------------------

			private LineParameters[] _line;

			public PerLineParameters(short lineCount)
			{
				_line = new LineParameters[lineCount];

				for (int i = 0; i < lineCount; i++)
				{
					_line[i] = new LineParameters(i);
				}
			}

			public Boolean All
			{
				get { return _tree[ALL_PARAMETERS_NODE].Nodes[PER_LINE_NODE].Checked; }
			}

			/// <summary>
			/// An index outside 0 to lineCount - 1 throws IndexOutOfRangeException.
			/// </summary>
			public LineParameters this[int index]
			{
				get { return _line[index]; }
			}
		}

		#endregion
		//-------------------------------------------------------------------------------------------------

		private static TreeNodeCollection _tree;

		private PerLineParameters _perLine;

		public TableDeviceIP22xParameterTreeInterpreter(TreeNodeCollection tree)
		{
			// Overwrites the shared static tree for every existing interpreter as well.
			_tree = tree;
			_perLine = new PerLineParameters(LINE_COUNT_LEGACY);
		}

		public TableDeviceIP22xParameterTreeInterpreter(TreeNodeCollection tree, short lineCount)
		{
			_tree = tree;
			_perLine = new PerLineParameters(lineCount);
		}

		public Boolean All
		{
			get { return _tree[ALL_PARAMETERS_NODE].Checked; }
		}

		public PerLineParameters PerLine
		{
			get { return _perLine; }
		}
	}
}
