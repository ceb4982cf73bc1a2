/*
 * Holder for tree view state: identifiers of expanded nodes and of the focused node, matching
 * GetTreeExpandedAndSelectedNodes.
 */
namespace FenroNor.DevExpressUtils
{
	using System.Collections.Generic;

	public class TreeNodesState
	{
		public List<string> ExpandedNodes { get; set; }
		public string SelectedNode { get; set; }

		public override string ToString()
		{
			return $"{base.ToString()} <{ExpandedNodes}> ({ExpandedNodes?.Count ?? 0}), <{SelectedNode}>";
		}
	}
}
