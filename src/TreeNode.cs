using System.Collections.Generic;

namespace CS471Proj2
{
        /// <summary>
        /// A node keyed by a string ID that is unique among its siblings. The walks expect
        /// two-digit numeric IDs.
        /// </summary>
        class TreeNode
        {
            public readonly string ID;
            public File iNode;

            public TreeNode(string id)
            {
            ID = id;
            }
            public TreeNode Parent { get; private set; }
            private readonly Dictionary<string, TreeNode> _children = new Dictionary<string, TreeNode>();

            /// <summary>
            /// Returns null when no child has this ID, which is how the walks detect the end of a
            /// level.
            /// </summary>
            public TreeNode GetChild(string id)
            {
                TreeNode node;
                _children.TryGetValue(id, out node);
                return node;
            }

            /// <summary>
            /// Detaches the item from its old parent, so a node is never listed under two parents.
            /// Dictionary.Add throws if a sibling already has this ID, and it runs before the
            /// detach, so the item then stays where it was.
            /// </summary>
            public void Add(TreeNode item)
            {
                if (item.Parent != this)
                {
                    _children.Add(item.ID, item);
                    if (item.Parent != null)
                    {
                        item.Parent._children.Remove(item.ID);
                    }
                }

                item.Parent = this;
            }

            public int Count
            {
                get { return _children.Count; }
            }
        }
}
