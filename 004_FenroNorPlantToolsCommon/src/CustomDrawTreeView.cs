/*
 * Tree view that draws node text itself and offers helpers to set check boxes over a whole tree or
 * on a single node. The control still draws lines, expanders and check boxes, while the DrawNode
 * handler paints a white background, black text and a dotted box around the selected node.
 * Checking can propagate upward: a parent takes a child's state only once all of that parent's
 * children agree, and the test then repeats toward the root.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public class CustomDrawTreeView : TreeView
    {
        public CustomDrawTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            DrawNode += new DrawTreeNodeEventHandler(this.CustomDrawTreeView_DrawNode);
        }

        /// <summary>
        /// Sets the check state of all nodes based on supplied parameter.
        /// </summary>
        public void SetAllNodesCheckState(bool checkState)
        {
            foreach (TreeNode node in this.Nodes)
            {
                SetNodesCheckState(node, checkState);
            }
        }

        /// <summary>
        /// Sets the check state of the specified treenode.
        /// </summary>
        public void SetNodeCheckState(TreeNode node, bool checkState, bool upwardCheckStatePropagation)
        {
            // Also rejects a node not yet added to any tree, whose TreeView is null.
            if (node.TreeView != this)
            {
                throw new System.ArgumentException("Tree node not belonging to tree view");
            }
            node.Checked = checkState;
            if (upwardCheckStatePropagation)
            {
                UpdateParentNodeCheckState(node);
            }
        }

        private static void SetNodesCheckState(TreeNode parentNode, bool checkState)
        {
            parentNode.Checked = checkState;
            foreach (TreeNode childNode in parentNode.Nodes)
            {
                childNode.Checked = checkState;
                SetNodesCheckState(childNode, checkState);
            }
        }

        private static void UpdateParentNodeCheckState(TreeNode node)
        {
            if (node.Parent != null)
            {
                // Example: parent P with children A and B, both unchecked; checking A leaves P as
                // it is because B differs; checking B then finds every child checked, so P is
                // checked and the same test runs on P and its siblings.
                bool anyNodeInconsistent = false;
                foreach (TreeNode siblingNode in node.Parent.Nodes)
                {
                    if (siblingNode.Checked != node.Checked)
                    {
                        anyNodeInconsistent = true;
                        break;
                    }
                }
                if (!anyNodeInconsistent)
                {
                    // Each Checked assignment raises the TreeView's BeforeCheck and AfterCheck
                    // events, so handlers see every propagated change.
                    node.Parent.Checked = node.Checked;
                    UpdateParentNodeCheckState(node.Parent);
                }
            }
        }

        private void CustomDrawTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Make sure it is visible first
            if (!e.Node.IsVisible)
            {
                // Skips nodes hidden under a collapsed parent or scrolled out of view.
                return;
            }
            Font nodeFont;
            Color nodeColor = Color.Black;

            if (e.Node.NodeFont == null)
            {
                // Falls back to the tree's font when the node has none of its own.
                nodeFont = this.Font;
            }
            else
            {
                nodeFont = e.Node.NodeFont;
            }
            using (var backBrush = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(backBrush, new Rectangle(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            }
            // Draw the selected node
            using (var myBrush = new SolidBrush(nodeColor))
            {
                e.Graphics.DrawString(e.Node.Text, nodeFont, myBrush, e.Bounds.X, e.Bounds.Y);
            }
            // If we are focused, draw the focus rectangle
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // The dotted border starts one pixel inside the top and left of the node bounds.
                Rectangle rect = new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width + 1, e.Bounds.Height - 1);
                ControlPaint.DrawBorder(e.Graphics, rect, Color.Black, ButtonBorderStyle.Dotted);
            }
        }
    }
}
