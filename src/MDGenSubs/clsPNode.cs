using System.Windows.Forms;

namespace MDGenSubs
{
	/// <summary>
	/// The data behind one node of a hierarchical element tree (kept in a collection under the
	/// node's "ID&lt;n&gt;" tag).
	/// </summary>
	public class clsPNode
	{
		public int Level;            // 0 the root, 1.. the hierarchy levels, then the leaf level
		public bool Leaf;            // an element, not a group
		public int Ele;              // the element; for a group, the first element of the group
		public bool IExpanded;       // its children have been built
		public int ParentIndex;      // for a group, its first position in the available list
		public TreeNode ParentNode;  // the tree node it stands for (or, for a list row, whose child it shows)
	}
}
