/*
 * Toggles a TreeView's check boxes by detaching all root nodes, switching CheckBoxes on the
 * emptied tree and re-adding the same nodes between BeginUpdate and EndUpdate, then restoring the
 * previous top node.
 */
#region Using Directives
#region Usings

using System.Collections.Generic;
using System.Windows.Forms;


#endregion Usings

#endregion Using Directives

namespace FenroNor.PlantToolsCommon
{
  public static class TreeViewUtils
  {
    /// <summary>
    /// <remarks>
    ///    Forces tree refresh.
    /// </remarks>
    /// </summary>
    /// <param name="treeView"></param>
    /// <param name="showCheckBoxes"></param>
    public static void SetTreeViewCheckBoxes(TreeView treeView, bool showCheckBoxes)
    {
      if (treeView.CheckBoxes == showCheckBoxes) { return; }


      // An empty tree skips this whole block, so CheckBoxes keeps its old value.
      if (treeView.Nodes.Count > 0)
      {
        // The roots are copied out first because Nodes.Clear empties the collection they live in.
        List<TreeNode> treeViewList = new List<TreeNode>();
        foreach (TreeNode tn in treeView.Nodes)
        {
          treeViewList.Add(tn);
        }

        TreeNode topNode = treeView.TopNode;

        try
        {
          treeView.BeginUpdate();

          treeView.Nodes.Clear();
          treeView.CheckBoxes = showCheckBoxes;

          foreach (TreeNode tn in treeViewList)
          {
            treeView.Nodes.Add(tn);
          }
        }
        finally
        {
          treeView.EndUpdate();
        }
        if (topNode != null)
        {
          treeView.TopNode = topNode;
        }
      }
    }
  }
}
