/*
 * View info for TreeListFindControl that removes the layout space reserved for a node's select
 * image or state image when that node's image index is -1.
 */
namespace FenroNor.DevExpressUtils
{
	using System.Drawing;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.ViewInfo;

	public class TreeListFind_ViewInfo : TreeListViewInfo
	{
		public TreeListFind_ViewInfo(TreeList treeList)
			: base(treeList)
		{
		}


		protected override void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds)
		{
			base.CalcSelectImageBounds(rInfo,indentBounds);
			if (-1 == rInfo.SelectImageIndex)
			{
				rInfo.SelectImageBounds = Rectangle.Empty;
			}
		}

		protected override void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds)
		{
			base.CalcStateImageBounds(rInfo,indentBounds);
			// State image bounds are cleared only when the tree has a non-empty select image size.
			if (Size.Empty != this.RC.SelectImageSize && -1 == rInfo.StateImageIndex)
			{
				rInfo.StateImageBounds = Rectangle.Empty;
			}
		}
	}
}
