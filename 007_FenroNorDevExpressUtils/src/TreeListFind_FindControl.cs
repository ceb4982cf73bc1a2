// ReSharper disable InconsistentNaming
namespace FenroNor.DevExpressUtils
{
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.LookAndFeel;
	using DevExpress.Skins;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraLayout;
	using DevExpress.XtraLayout.Utils;
	using DevExpress.XtraTreeList;
	using log4net;
	using FenroNor.ElriTor;
	using FenroNor.PlantToolLogger;
	using FenroNor.PlantToolResources.Resources;

	/// <summary>
	/// Find panel for TreeListFindControl. It adds search (Redo) and clear (Delete) buttons to the
	/// MRU edit and an optional toggle that decides whether the tree is fully expanded before
	/// filtering. Popup and search events are forwarded to the owner tree.
	/// </summary>
	public class TreeListFind_FindControl : FindControl
	{
		private static ILog Log => LogHelper.Log();
		
		private TreeListFindControl _ownerTreeList;
		private MRUEdit _findControlMRUEdit;
		private ToggleSwitchTextInside _toggleSwitch;
		private bool _expandTreeBeforeSearch;

		private string _searchText;
		private LayoutControlItem _toogleControlItem;

		/// <summary>
		/// properties holds the MRU items saved by the previous panel's Dispose and is handed on to
		/// the base class.
		/// </summary>
		public TreeListFind_FindControl(TreeListFindControl ownerTreeList, object properties, bool expandBeforeSearch, bool useOnOffToggle) : base(ownerTreeList, properties)
		{
			_ownerTreeList = ownerTreeList;
			_expandTreeBeforeSearch = expandBeforeSearch;

			_findControlMRUEdit = this.FindEdit;

			var findButton = new EditorButton(ButtonPredefines.Redo);
			var clearButton = new EditorButton(ButtonPredefines.Delete);

			_findControlMRUEdit.Properties.Buttons.Add(findButton);
			_findControlMRUEdit.Properties.Buttons.Add(clearButton);
			
			// Removing each handler before adding it keeps exactly one subscription per event.
			_findControlMRUEdit.ButtonClick -= OnFindControlMRUEdit_ButtonClick;
			_findControlMRUEdit.ButtonClick += OnFindControlMRUEdit_ButtonClick;
			_findControlMRUEdit.KeyDown -= OnFindControlMRUEdit_KeyDown;
			_findControlMRUEdit.KeyDown += OnFindControlMRUEdit_KeyDown;
			_findControlMRUEdit.TextChanged -= OnFindControlMRUEdit_TextChanged;
			_findControlMRUEdit.TextChanged += OnFindControlMRUEdit_TextChanged;
			_findControlMRUEdit.Margin = new Padding(0, 2, 0, 0);
			_findControlMRUEdit.BeforePopup -= OnFindControlMRUEdit_BeforePopup;
			_findControlMRUEdit.BeforePopup += OnFindControlMRUEdit_BeforePopup;
			_findControlMRUEdit.Closed -= OnFindControlMRUEdit_Closed;
			_findControlMRUEdit.Closed += OnFindControlMRUEdit_Closed;

			// Create togglebutton
			_toggleSwitch = new ToggleSwitchTextInside {Dock = DockStyle.Fill, Name = "toggleSwitchTextInside", AutoSizeInLayoutControl = true };
			_toggleSwitch.Properties.OffText = PlantToolsResources.PPMTreeListFindPanel_ToggleSwitch_Off;
			_toggleSwitch.Properties.OnText = PlantToolsResources.PPMTreeListFindPanel_ToggleSwitch_On;
			_toggleSwitch.Properties.AutoWidth = true;
			_toggleSwitch.Margin = new Padding(3, 0, 0, 0);
			_toggleSwitch.Dock = DockStyle.Fill;
			// The initial toggle value is set before Toggled is subscribed. The setter only starts
			// a search if the edit already has text.
			ExpandTreeBeforeSearch = _expandTreeBeforeSearch;
			_toggleSwitch.Toggled += OnFindControl_Toggled;

			var superTip = new DevExpress.Utils.SuperToolTip { AllowHtmlText = DefaultBoolean.True };

			var tti = new ToolTipTitleItem { Text = PlantToolsResources.PPMTreeListFindPanel_ToggleSwitch_ToolTipTitleItem };
			superTip.Items.Add(tti);

			var ti = new ToolTipItem { LeftIndent = 6, Text = PlantToolsResources.PPMTreeListFindPanel_ToggleSwitch_ToolTipItem };
			superTip.Items.Add(ti);

			superTip.Items.Add(new ToolTipSeparatorItem());

			var footer = new ToolTipTitleItem{ LeftIndent = 6, Text = PlantToolsResources.PPMTreeListFindPanel_ToggleSwitch_ToolTipFooter };
			footer.ImageOptions.Image = PlantToolsResources.Category_Warning;
			superTip.Items.Add(footer);

			_toggleSwitch.SuperTip = superTip;

			SetToggle(useOnOffToggle);
		}

		/// <summary>
		/// Adds the toggle's layout item to the right of lciFind only if it is missing, and removes
		/// it only if it is present, so repeated calls are harmless. EndUpdate runs in finally even
		/// if the change throws.
		/// </summary>
		private void SetToggle(bool useOnOffToggle)
		{
			findLayoutControl.BeginUpdate();
			try
			{
				if (useOnOffToggle)
				{
					if (_toogleControlItem == null)
					{
						_toogleControlItem = lcGroupMain.AddItem(lciFind, InsertType.Right);
						_toogleControlItem.Control = _toggleSwitch;
						_toogleControlItem.TextVisible = false;
					}
				}
				else
				{
					if (_toogleControlItem != null)
					{
						lcGroupMain.Remove(_toogleControlItem);
						_toogleControlItem = null;
					}
				}
			}
			finally
			{
				findLayoutControl.EndUpdate();
			}
		}

		/// <summary>
		/// Stores the MRU state on the owner tree before disposal, so the next panel can restore
		/// it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			((TreeListFindControl)Client)._findPanelMruItems = SaveProperties();
			base.Dispose(disposing);
		}

		private void OnFindControlMRUEdit_TextChanged(object sender, System.EventArgs e)
		{
			if (_findControlMRUEdit != null)
			{
				_searchText = _findControlMRUEdit.Text;
			}
		}


		/// <summary>
		/// Assigning the property also repeats the search when the edit has text, so flipping the
		/// toggle reapplies the filter at once.
		/// </summary>
		private void OnFindControl_Toggled(object sender, System.EventArgs e)
		{
			ExpandTreeBeforeSearch = _toggleSwitch.IsOn;
		}

		/// <summary>
		/// Once the toggle exists, its IsOn is the source of truth, and the field is refreshed from
		/// it on every read.
		/// </summary>
		public bool ExpandTreeBeforeSearch
		{
			get
			{
				if (_toggleSwitch != null)
				{
					_expandTreeBeforeSearch = _toggleSwitch.IsOn;
				}
				return _expandTreeBeforeSearch;
			}
			set
			{
				_expandTreeBeforeSearch = value;
				if (_toggleSwitch != null)
				{
					_toggleSwitch.IsOn = _expandTreeBeforeSearch;
				}

				if (_findControlMRUEdit != null && !string.IsNullOrEmpty(_findControlMRUEdit.Text))
				{
					OnFindControlMRUEditStartFind();
				}
			}
		}

		private bool _useOnOffToggle = true;
		public bool UseOnOffToggle
		{
			get => _useOnOffToggle;
			set
			{
				_useOnOffToggle = value;
				SetToggle(_useOnOffToggle);
			}
		}

		public string SearchText
		{
			get => _searchText;
			// Writing the edit's text raises TextChanged, which sets _searchText again to the same
			// value.
			set
			{
				_searchText = value;
				_findControlMRUEdit.Text = _searchText;
			}
		}

		public void FindNow(string findText)
		{
			SearchText = findText;
			OnFindControlMRUEditStartFind();
		}

		/// <summary>
		/// A null or empty search clears the filter instead of searching. Each search adds its text
		/// to the MRU items.
		/// </summary>
		private void OnFindControlMRUEditStartFind()
		{
			// Note: Do not use Trim() on search text, because user could be searching for e.g. " test". 
			var searchText = SearchText; 
			if (string.IsNullOrEmpty(searchText))
			{
				ClearFilter();
				return;
			}

			_ownerTreeList.RaiseSearchStarting();
			
			// Remembers the selected node, expands everything, then restores that selection while
			// keeping every node expanded.
			if (ExpandTreeBeforeSearch)
			{
				_ownerTreeList.GetTreeExpandedAndSelectedNodes(out _, out var selectedNode);

				_ownerTreeList.ExpandAll();
				_ownerTreeList.GetTreeExpandedAndSelectedNodes(out var allExpandedNodes, out _);
				_ownerTreeList.SetTreeExpandedAndSelectedNodes(allExpandedNodes, selectedNode);
			}

			if (_findControlMRUEdit != null)
			{
				_findControlMRUEdit.Text = searchText;
				_findControlMRUEdit.Properties.Items.Add(searchText);

				// DO NOT REMOVE - Text is not shown in _treeListView.ColumView.FilterText.Length if focus is not on find control! 
				_ownerTreeList.Focus();
				_findControlMRUEdit.Focus();

				_ownerTreeList.ApplyFindFilter(searchText);
			}
		}

		/// <summary>
		/// Clears the edit, the column filters and the find filter, and then raises SearchCleared
		/// on the owner.
		/// </summary>
		public void ClearFilter()
		{
			if (_findControlMRUEdit != null)
			{
				_findControlMRUEdit.EditValue = null;
			}
			_ownerTreeList.ClearColumnsFilter();
			_ownerTreeList.ApplyFindFilter(null);
			_ownerTreeList.RaiseSearchCleared();
		}

		public void UpdateColorTheme(ColorScheme scheme)
		{
			LookAndFeel.SkinName = scheme.GetSkinName();
			LookAndFeel.UseDefaultLookAndFeel = false;

			if (_toggleSwitch != null)
			{
				_toggleSwitch.LookAndFeel.SkinName = scheme.GetSkinName();
				_toggleSwitch.LookAndFeel.UseDefaultLookAndFeel = false;

				_toggleSwitch.Properties.Appearance.ForeColor = scheme.ForeColor();
				// Only the high-contrast scheme replaces the toggle skin's image; the other
				// schemes keep the skin's own image.
				if (scheme == ColorScheme.HighContrast)
				{
					SkinElement toggleSkin = EditorsSkins.GetSkin(_toggleSwitch.LookAndFeel)[EditorsSkins.SkinToggleSwitch];

					// AllOff-mode dress-up
					toggleSkin.Image.ImageCount = 3;        // Off, AllOff and On
					toggleSkin.Image.SetImage(PlantToolsResources.ToggleSwitch_AllOff_Image, Color.Transparent);
				}
			}
		}

		private void OnFindControlMRUEdit_KeyDown(object sender, KeyEventArgs e)
		{
			// The typed text is copied into SearchText before searching.
			if (e.KeyCode == Keys.Enter)
			{
				SearchText = _findControlMRUEdit.Text;
				OnFindControlMRUEditStartFind();
			}
		}

		private void OnFindControlMRUEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			switch (e.Button.Kind)
			{
				case ButtonPredefines.Redo:
					OnFindControlMRUEditStartFind();
					break;
				case ButtonPredefines.Delete:
					ClearFilter();
					break;
			}
		}


		/// <summary>
		/// Replaces the base key handling: Enter runs this panel's search, and other keys do
		/// nothing here.
		/// </summary>
		protected override void teFind_KeyDownCore(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				OnFindControlMRUEditStartFind();
			}
		}

		private void OnFindControlMRUEdit_BeforePopup(object sender, System.EventArgs e)
		{
			if (_ownerTreeList != null)
			{
				_ownerTreeList.RaiseBeforeSearchPopup();
			}
		}

		public void OnFindControlMRUEdit_Closed(object sender, ClosedEventArgs e)
		{
			if (_ownerTreeList != null)
			{
				_ownerTreeList.RaiseSearchPopupClosed(e.CloseMode);
			}

			// Only a Normal close, such as picking an MRU entry, runs a search with the chosen
			// text; other close modes only forward the event.
			if (e.CloseMode == PopupCloseMode.Normal)
			{
				SearchText = _findControlMRUEdit.Text;
				OnFindControlMRUEditStartFind();
			}
		}
	}
}
