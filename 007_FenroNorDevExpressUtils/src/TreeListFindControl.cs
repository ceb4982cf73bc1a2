// ReSharper disable RedundantArgumentDefaultValue
namespace FenroNor.DevExpressUtils
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.LookAndFeel;
	using DevExpress.Skins;
	using DevExpress.Utils;
	using DevExpress.Utils.Serializing;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;
	using DevExpress.XtraTreeList;
	using log4net;
	using FenroNor.ElriTor;
	using FenroNor.DevExpressUtils;
	using FenroNor.PlantToolLogger;
	using FenroNor.PlantToolResources.Resources;
	using FenroNor.PlantToolsAllModule;
	using System.Collections.Generic;
	using FenroNor.PlantToolsCommon.Extensions;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.ViewInfo;
	
	/// <summary>
	/// TreeList subclass that plugs in its own find panel (TreeListFind_FindControl) and view info
	/// (TreeListFind_ViewInfo), and can save and restore which nodes are expanded and focused,
	/// using an identifier string read from each node's Tag.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class TreeListFindControl : TreeList
	{
		private static ILog Log => LogHelper.Log();
		
		/// <summary>
		/// Key looked up in a node's Tag by GetTreeNodeIdentifier; the value found there is the
		/// identifier used by the expansion save/restore methods and by NodeIds.
		/// </summary>
		public const string TreeNodeIdentifierKey = "Identifier";

		private TreeListFind_FindControl _treeListFindControl;
		/// <summary>
		/// MRU items that the find control saves in its Dispose and that CreateFindPanelCore passes
		/// to the next find control, so recent searches survive when the panel is created again.
		/// </summary>
		internal object _findPanelMruItems;
		/// <summary>
		/// Holds the setting while no find control exists; CreateFindPanelCore passes it to the new
		/// find control's constructor.
		/// </summary>
		private bool _expandTreeBeforeSearch = true;
		/// <summary>
		/// Identifier-to-node cache used by SetTreeExpandedAndSelectedNodes; it is only rebuilt
		/// when empty, so after the nodes are replaced, assigning an empty dictionary through
		/// NodeIds makes the next restore collect it again.
		/// </summary>
		private Dictionary<string, TreeListNode> _nodeIds;
		/// <summary>
		/// Stays null until UpdateColorTheme runs; until then the NodeCellStyle handler changes
		/// nothing.
		/// </summary>
		private PaletteColors _colors;

		/// <summary>
		/// Fires when the editor's pop-up is about to be displayed.
		/// </summary>
		[System.ComponentModel.Description("Fires when the editor's pop-up is about to be displayed."), DevExpress.XtraEditors.DXCategory("Events")]
		public event EventHandler BeforeSearchPopup;

		/// <summary>
		/// Allows you to perform specific actions with respect to how the popup window was closed.
		/// </summary>
		[System.ComponentModel.Description("Allows you to perform specific actions with respect to how the popup window was closed."), DevExpress.XtraEditors.DXCategory("Events")]
		public event ClosedEventHandler SearchPopupClosed;

		/// <summary>
		/// Fires when the search is about to start.
		/// </summary>
		[System.ComponentModel.Description("Fires when the search is about to start."), DevExpress.XtraEditors.DXCategory("Events")]
		public event EventHandler SearchStarting;

		/// <summary>
		/// Fires when the search has got cleared.
		/// </summary>
		[System.ComponentModel.Description("Fires when the search has got cleared."), DevExpress.XtraEditors.DXCategory("Events")]
		public event EventHandler SearchCleared;

		public TreeListFindControl()
		{
			OptionsMenu.ShowExpandCollapseItems = false;
			// The theme handlers are attached only outside the exe; inside it, colors change only
			// when UpdateColorTheme is called directly.
			if (!AllModuleSettings.IsInsideExe)
			{
				NodeCellStyle += OnPPMTreeListControl_NodeCellStyle;
				LookAndFeel.StyleChanged += OnPPMTreeListControl_StyleChanged;
			}

		}

		protected override TreeListViewInfo CreateViewInfo()
		{
			return new TreeListFind_ViewInfo(this);
		}

		/// <summary>
		/// Gets or sets whether expand tree content before search.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets whether expand tree content before search."),
		 System.ComponentModel.Category("Find Properties"), DefaultValue(true),
		 XtraSerializableProperty]
		public bool ExpandTreeBeforeSearch
		{
			// Reading this goes through FindControl, which creates the find panel if it does not
			// exist yet. Once the panel exists, its toggle state overwrites the backing field.
			get
			{
				if (FindControl != null)
				{
					_expandTreeBeforeSearch = FindControl.ExpandTreeBeforeSearch;
				}

				return _expandTreeBeforeSearch;
			}
			set
			{
				_expandTreeBeforeSearch = value;
				if (FindControl != null)
				{
					FindControl.ExpandTreeBeforeSearch = _expandTreeBeforeSearch;
				}
			}
		}

		/// <summary>
		/// FindControl creates the panel if needed. Any exception from clearing is swallowed, so
		/// this call never throws.
		/// </summary>
		public void ClearFilter()
		{
			try
			{
				FindControl?.ClearFilter();
			}
			catch (Exception)
			{
				// ignored
			}
		}

		/// <summary>
		/// Lazy accessor: the first read calls CreateFindPanelCore, which stores the new panel in
		/// _treeListFindControl.
		/// </summary>
		private TreeListFind_FindControl FindControl
		{
			get
			{
				if (_treeListFindControl == null)
				{
					CreateFindPanelCore();
				}

				return _treeListFindControl;
			}
		}

		/// <summary>
		/// Gets or sets the search text.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets the search text."),
		 System.ComponentModel.Category("Find Properties"), DefaultValue(null),
		 Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never),
		 DevExpress.Utils.DXBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 XtraSerializableProperty]
		public string SearchText
		{
			// Both accessors create the find panel on first use.
			get { return FindControl.SearchText; }
			set { FindControl.SearchText = value; }
		}

		public void FindNow(string findText)
		{
			FindControl.FindNow(findText);
		}

		/// <summary>
		/// Each call builds a new find control from the saved MRU items and the current expand and
		/// toggle flags, and it replaces the stored reference.
		/// </summary>
		protected override IFindPanel CreateFindPanelCore()
		{
			_treeListFindControl = new TreeListFind_FindControl(this, _findPanelMruItems, _expandTreeBeforeSearch, _useOnOffToggle);
			return _treeListFindControl;

		}

		/// <summary>
		/// Starts from the root nodes, but CollectExpandedNodes descends only through expanded
		/// nodes. An expanded child under a collapsed parent is therefore not listed. The selected
		/// value is the focused node's identifier, or null.
		/// </summary>
		public void GetTreeExpandedAndSelectedNodes(out List<string> expandedNodes, out string selectedNode)
		{
			expandedNodes = new List<string>();
			selectedNode = null;
			foreach (var nodeObj in Nodes)
			{
				var node = (TreeListNode)nodeObj;
				CollectExpandedNodes(node, expandedNodes);
			}

			if (FocusedNode != null)
			{
				selectedNode = GetTreeNodeIdentifier(FocusedNode);
			}
		}

		/// <summary>
		/// Returns null when the node or its Tag is null; otherwise returns the Tag's value under
		/// TreeNodeIdentifierKey.
		/// </summary>
		public static string GetTreeNodeIdentifier(TreeListNode node)
		{
			string identifier = null;
			if (node != null && node.Tag != null)
			{
				identifier = node.Tag.GetStrValObjDy(TreeNodeIdentifierKey);
			}
			return identifier;
		}

		[DefaultValue(null),
		 Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never),
		 DevExpress.Utils.DXBrowsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 XtraSerializableProperty]
		public Dictionary<string, TreeListNode> NodeIds
		{
			get
			{
				// Also recreates an empty dictionary if the setter was given null.
				if (_nodeIds == null) { _nodeIds = new Dictionary<string, TreeListNode>(); }
				return _nodeIds;
			}
			set
			{
				_nodeIds = value;
			}
		}

		/// <summary>
		/// Depth-first walk. A null root means the tree's top-level nodes. Nodes without an
		/// identifier are skipped, but their children are still visited. If two nodes share an
		/// identifier, the one visited last is kept.
		/// </summary>
		private void CollectNodeIds(TreeListNode rootNode = null)
		{
			TreeListNodes nodes = null;
			if (rootNode == null)
			{
				if (HasChildren)
					nodes = Nodes;
			}
			else
			{
				if (rootNode.HasChildren)
				{
					nodes = rootNode.Nodes;
				}
			}

			if (nodes != null)
			{
				foreach (var nodeObj in nodes)
				{
					var node = (TreeListNode)nodeObj;
					var id = GetTreeNodeIdentifier(node);
					if (id != null)
					{
						NodeIds[id] = node;
					}
					CollectNodeIds(node);
				}
			}
		}

		public void SetTreeExpandedAndSelectedNodes(List<string> expandedNodes, string selectedNode)
		{
			// Collapsing first makes the result depend only on the list: for example, with
			// ["A","B"] and only "A" in NodeIds, A ends up expanded, B is ignored, and everything
			// else is collapsed.
			CollapseAll();
			TreeListNode node = null;
			if (NodeIds.Count == 0)
			{
				CollectNodeIds();
			}
			if (expandedNodes != null)
			{
				foreach (var nodeObj in expandedNodes)
				{
					node = null;
					if (nodeObj != null && NodeIds != null && NodeIds.ContainsKey(nodeObj))
					{
						node = (NodeIds[nodeObj]);
					}

					if (node != null)
					{
						node.Expanded = true;
					}
				}
			}
			// A null or empty selectedNode, or an unknown one, leaves the current focus unchanged.
			if (!string.IsNullOrEmpty(selectedNode))
			{
				node = null;
				if (NodeIds != null && NodeIds.ContainsKey(selectedNode))
				{
					node = (NodeIds[selectedNode]);
				}

				if (node != null)
				{
					node.Selected = true;
					FocusedNode = node;
				}
			}
		}

		/// <summary>
		/// Converts the new skin name to a color scheme and reapplies the palette.
		/// </summary>
		private void OnPPMTreeListControl_StyleChanged(object sender, EventArgs e)
		{
			UpdateColorTheme(LookAndFeel.SkinName.GetColorSchemeFromSkinName());
		}

		public void UpdateColorTheme(ColorScheme scheme)
		{
			// Selected and hide-selection rows use the selected-row color only in multi-select
			// mode; otherwise they use the focused-row color, so a single selection looks the same
			// as focus.
			var skinName = scheme.GetSkinName();
			var useMultiSelect = OptionsSelection.MultiSelect;

			_colors = new PaletteColors(scheme);
			LookAndFeel.SkinName = skinName;
			LookAndFeel.UseDefaultLookAndFeel = false;

			BackColor = _colors.BackColor;

			Appearance.SelectedRow.BackColor = useMultiSelect ? _colors.TreeSelectedRowBackColor : _colors.TreeFocusedRowBackColor;
			Appearance.SelectedRow.Options.UseBackColor = true;
			Appearance.SelectedRow.ForeColor = _colors.ForeColor;
			Appearance.SelectedRow.Options.UseForeColor = true;

			Appearance.FocusedRow.BackColor = _colors.TreeFocusedRowBackColor;
			Appearance.FocusedRow.Options.UseBackColor = true;
			Appearance.FocusedRow.ForeColor = _colors.ForeColor;
			Appearance.FocusedRow.Options.UseForeColor = true;

			Appearance.HideSelectionRow.BackColor = useMultiSelect ? _colors.TreeSelectedRowBackColor : _colors.TreeFocusedRowBackColor;
			Appearance.HideSelectionRow.Options.UseBackColor = true;
			Appearance.HideSelectionRow.ForeColor = _colors.ForeColor;
			Appearance.HideSelectionRow.Options.UseForeColor = true;

			Appearance.FocusedCell.BackColor = _colors.TreeFocusedRowBackColor;
			Appearance.FocusedCell.Options.UseBackColor = true;
			Appearance.FocusedCell.ForeColor = _colors.ForeColor;
			Appearance.FocusedCell.Options.UseForeColor = true;

			Appearance.Empty.BackColor = _colors.BackColor;
			Appearance.Empty.Options.UseBackColor = true;
			Appearance.Empty.ForeColor = _colors.ForeColor;
			Appearance.Empty.Options.UseForeColor = true;

			Appearance.Row.BackColor = _colors.BackColor;
			Appearance.Row.Options.UseBackColor = true;
			Appearance.Row.ForeColor = _colors.ForeColor;
			Appearance.Row.Options.UseForeColor = true;

			// Uses the field rather than FindControl, so restyling does not create the find panel.
			_treeListFindControl?.UpdateColorTheme(scheme);
		}

		/// <summary>
		/// Runs for each cell and overrides the back color set through Appearance: nodes in
		/// Selection get the focused-row color and all others get the base back color.
		/// </summary>
		private void OnPPMTreeListControl_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			if (_colors != null)
			{
				if (Selection.Contains(e.Node))
				{
					e.Appearance.BackColor = _colors.TreeFocusedRowBackColor;
				}
				else
				{
					e.Appearance.BackColor = _colors.BackColor;
				}
			}
		}

		/// <summary>
		/// Records the node's identifier, which may be null, and then recurses into its children; a
		/// collapsed node stops the descent.
		/// </summary>
		private static void CollectExpandedNodes(TreeListNode node, List<string> expandedNodes)
		{
			if (node.Expanded)
			{
				expandedNodes.Add(GetTreeNodeIdentifier(node));
				foreach (var childNodeObj in node.Nodes)
				{
					var childNode = (TreeListNode)childNodeObj;
					CollectExpandedNodes(childNode, expandedNodes);
				}
			}
		}

		/// <summary>
		/// Holds the toggle-visibility setting while no find control exists; CreateFindPanelCore
		/// passes it to the new one.
		/// </summary>
		private bool _useOnOffToggle = true;

		/// <summary>
		/// Gets or sets whether the On/Off toggle button should be shown.
		/// </summary>
		[System.ComponentModel.Description("Gets or sets whether the On/Off toggle button should be shown."),
		 System.ComponentModel.Category("Find Properties"), DefaultValue(true),
		 XtraSerializableProperty]
		public bool UseOnOffToggle
		{
			// As with ExpandTreeBeforeSearch, reading this creates the find panel and then takes
			// its value.
			get
			{
				if (FindControl != null)
				{
					_useOnOffToggle = FindControl.UseOnOffToggle;
				}

				return _useOnOffToggle;
			}
			set
			{
				_useOnOffToggle = value;
				if (FindControl != null)
				{
					FindControl.UseOnOffToggle = _useOnOffToggle;
				}
			}
		}

		/// <summary>
		/// These Raise methods are called by the find control to pass its popup and search events
		/// on to the tree's subscribers. With no subscribers they do nothing.
		/// </summary>
		public void RaiseBeforeSearchPopup()
		{
			BeforeSearchPopup?.Invoke(this, new EventArgs());
		}
		public void RaiseSearchPopupClosed(PopupCloseMode closeMode)
		{
			SearchPopupClosed?.Invoke(this, new ClosedEventArgs(closeMode));
		}
		public void RaiseSearchStarting()
		{
			SearchStarting?.Invoke(this, new EventArgs());
		}
		public void RaiseSearchCleared()
		{
			SearchCleared?.Invoke(this, new EventArgs());
		}
	}
}
