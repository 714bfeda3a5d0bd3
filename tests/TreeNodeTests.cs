/*
 * Checks that a failed re-parent of a TreeNode leaves both trees as they were.
 */
using System;
using Xunit;

namespace CS471Proj2.Tests
{
    public class TreeNodeTests
    {
        [Fact]
        public void MoveOntoATakenIdThrowsAndLeavesTheNodeWhereItWas()
        {
            TreeNode from = new TreeNode("10"), to = new TreeNode("10");
            TreeNode node = new TreeNode("20"), sibling = new TreeNode("20");
            from.Add(node);
            to.Add(sibling);
            // The parent to already holds a child under "20", so adding node must throw before
            // node is detached from its current parent.
            Assert.Throws<ArgumentException>(() => to.Add(node));
            Assert.Same(from, node.Parent);
            Assert.Same(node, from.GetChild("20"));
            Assert.Same(sibling, to.GetChild("20"));
        }
    }
}
