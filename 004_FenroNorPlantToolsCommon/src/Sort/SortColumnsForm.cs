/*
 * Shows a modal dialog for editing a multi-level sort definition held in a SortInfo object, one
 * grid row per level with a column combo box and an order combo box. The add, delete, up and down
 * buttons change the SortInfo first and then rebuild the whole grid from it, while edits typed
 * into grid cells are written straight back into the matching level. The _populatingGridView flag
 * keeps those rebuilds from being treated as user edits. OK closes the dialog only when
 * SortInfo.Validate does not throw, and a static language-changed event, subscribed in the
 * constructor and removed in Dispose, relabels the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using log4net;

namespace FenroNor.PlantToolsCommon.Sort
{
    public class SortColumnsForm : Form
    {
        private readonly SortInfo _sortInfo;
        /// <summary>
        /// True only while UpdateGridView is rebuilding rows, so the CellValueChanged and
        /// CurrentCellChanged handlers ignore events raised by the rebuild rather than by the user.
        /// </summary>
        private bool _populatingGridView;

        private static log4net.ILog Log { get { return LogHelper.Log(); } }

        public SortColumnsForm(SortInfo sortInfo)
        {
            // Removing before adding keeps this instance from being attached twice; the static
            // event holds a reference to the form until Dispose removes the handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            InitializeComponent();
            _sortInfo = sortInfo;
            // Must follow the _sortInfo assignment because it reads AvailableColumns, and must
            // precede UpdateGridView, which adds rows into the two columns it creates.
            InitDataGrid();
            //Set Visual style for Level Buttons
            SetVisualStyle();
            // Overwrites the designer's fixed English texts with the current resource strings.
            Localize();
            UpdateGridView();
            UpdateUpDownButtons();
        }

        private void InitDataGrid()
        {
            m_dataGridView.AutoGenerateColumns = false;
            var column = new DataGridViewComboBoxColumn();
            column.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            column.Name = "Column";
            column.HeaderText = PlantToolsResources.Column;

            // Name is the value stored in the cell and written to the level's Column; DisplayName
            // is the text the user sees in the combo.
            var columnNames = new DataTable();
            columnNames.Columns.Add("Name");
            columnNames.Columns.Add("DisplayName");
            foreach (var keyValuePair in _sortInfo.AvailableColumns)
            {
                columnNames.Rows.Add(keyValuePair.Key, keyValuePair.Value);
            }

            column.DataSource = columnNames;
            column.ValueMember = "Name";
            column.DisplayMember = "DisplayName";
            m_dataGridView.Columns.Add(column);

            column = new DataGridViewComboBoxColumn();
            column.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            column.Name = "SortOrder";
            column.HeaderText = PlantToolsResources.Order;

            var sortOrderTypes = new DataTable();
            sortOrderTypes.Columns.Add("Name");
            sortOrderTypes.Columns.Add("DisplayName");
            // Only Ascending and Descending are offered, with the converter's text as display; a
            // level whose order is None has no matching entry and shows an empty cell.
            var converter = TypeDescriptor.GetConverter(typeof (SortOrderType));
            sortOrderTypes.Rows.Add(SortOrderType.Ascending, converter.ConvertToString(SortOrderType.Ascending));
            sortOrderTypes.Rows.Add(SortOrderType.Descending, converter.ConvertToString(SortOrderType.Descending));

            column.DataSource = sortOrderTypes;
            column.ValueMember = "Name";
            column.DisplayMember = "DisplayName";
            m_dataGridView.Columns.Add(column);
        }

        private void Localize()
        {
            Text = PlantToolsResources.ExtendedSorting;
            _okBtn.Text = PlantToolsResources.OK;
            m_cancelBtn.Text = PlantToolsResources.Cancel;
            m_addLevelBtn.Text = PlantToolsResources.AddLevel;
            m_deleteLevelBtn.Text = PlantToolsResources.DeleteLevel;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        /// <summary>
        ///     Summary: Sets Visual style to Level buttons
        /// </summary>
        private void SetVisualStyle()
        {
            //Add Level button image
            m_addLevelBtn.ImageList = new ImageList();
            m_addLevelBtn.ImageList.Images.Add(PlantToolsResources.NewImage);
            // White pixels of the button image are drawn as transparent.
            m_addLevelBtn.ImageList.TransparentColor = Color.White;
            m_addLevelBtn.ImageAlign = ContentAlignment.TopLeft;
            m_addLevelBtn.ImageIndex = 0;
            m_addLevelBtn.ImageList.ImageSize = PlantToolsResources.NewImage.Size;

            //Delete Level button image
            m_deleteLevelBtn.ImageList = new ImageList();
            m_deleteLevelBtn.ImageList.Images.Add(PlantToolsResources.DeleteImage);
            m_deleteLevelBtn.ImageList.TransparentColor = Color.White;
            m_deleteLevelBtn.ImageAlign = ContentAlignment.TopLeft;
            m_deleteLevelBtn.ImageIndex = 0;
            m_deleteLevelBtn.ImageList.ImageSize = PlantToolsResources.DeleteImage.Size;

            // Up and down button images
            m_upBtn.ImageList = new ImageList();
            m_upBtn.ImageList.Images.Add(PlantToolsResources.UpImage);
            m_upBtn.ImageList.TransparentColor = Color.White;
            m_upBtn.ImageAlign = ContentAlignment.MiddleCenter;
            m_upBtn.ImageIndex = 0;
            m_upBtn.ImageList.ImageSize = PlantToolsResources.UpImage.Size;

            m_downBtn.ImageList = new ImageList();
            m_downBtn.ImageList.Images.Add(PlantToolsResources.DownImage);
            m_downBtn.ImageList.TransparentColor = Color.White;
            m_downBtn.ImageAlign = ContentAlignment.MiddleCenter;
            m_downBtn.ImageIndex = 0;
            m_downBtn.ImageList.ImageSize = PlantToolsResources.DownImage.Size;
        }

        /// <summary>
        /// Rebuilds every row from _sortInfo.SortLevels, so a row's grid index always equals its
        /// level's index; the delete, move and cell-change handlers depend on that match. The
        /// finally clears the flag and resumes layout even if adding a row throws.
        /// </summary>
        private void UpdateGridView()
        {
            try
            {
                m_dataGridView.SuspendLayout();
                _populatingGridView = true;
                m_dataGridView.Rows.Clear();
                foreach (var level in _sortInfo.SortLevels)
                {
                    object sortOrder = null;
                    // None becomes a null cell value so the combo stays empty; any other order is
                    // passed as its enum name to match an entry of the SortOrder column.
                    if (level.SortOrder != SortOrderType.None)
                    {
                        sortOrder = level.SortOrder.ToString();
                    }
                    m_dataGridView.Rows.Add(level.Column, sortOrder);
                }
            }
            finally
            {
                _populatingGridView = false;
                m_dataGridView.ResumeLayout();
            }
        }

        /// <summary>
        /// Up is enabled unless the current row is the first, down unless it is the last. With
        /// three rows and index 2 current, up is enabled and down is not; with a single row both
        /// are disabled.
        /// </summary>
        private void UpdateUpDownButtons()
        {
            if (m_dataGridView.CurrentRow == null)
            {
                m_upBtn.Enabled = false;
                m_downBtn.Enabled = false;
            }
            else
            {
                m_upBtn.Enabled = m_dataGridView.CurrentRow.Index > 0;
                m_downBtn.Enabled = m_dataGridView.CurrentRow.Index < m_dataGridView.Rows.Count - 1;
            }
        }

        private void OnAddLevelBtn_Click(object sender, EventArgs e)
        {
            _sortInfo.AddLevel();
            UpdateGridView();
            // Selecting the last row, where the code expects the new level, also moves the current
            // cell, which refreshes the up/down buttons through CurrentCellChanged.
            if (m_dataGridView.Rows.Count > 0)
            {
                m_dataGridView.CurrentCell = m_dataGridView.Rows[m_dataGridView.Rows.Count - 1].Cells[0];
            }
        }

        private void OnDeleteLevelBtn_Click(object sender, EventArgs e)
        {
            if (m_dataGridView.CurrentRow != null)
            {
                // Captured before the rebuild, because Rows.Clear discards the current row.
                var currentIndex = m_dataGridView.CurrentRow.Index;
                _sortInfo.DeleteLevel(m_dataGridView.CurrentRow.Index);
                UpdateGridView();

                // Keeps the selection at the same position: deleting index 1 of three rows leaves
                // two, so index 1 selects the level that moved into its place; deleting index 2 of
                // three leaves two, so the last row, index 1, is selected instead. With no rows
                // left nothing is selected.
                if (currentIndex < m_dataGridView.Rows.Count)
                {
                    m_dataGridView.CurrentCell = m_dataGridView.Rows[currentIndex].Cells[0];
                }
                else if (m_dataGridView.Rows.Count > 0)
                {
                    m_dataGridView.CurrentCell = m_dataGridView.Rows[m_dataGridView.Rows.Count - 1].Cells[0];
                }
            }
        }

        private void OnDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling suppresses the grid's default error dialog when a cell value cannot be
            // shown or committed, such as a level column that has no entry in the combo list.
            e.Cancel = true;
        }

        private void OnDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_populatingGridView)
            {
                return;
            }
            // Ignores events for rows that have no matching level, including the -1 index the grid
            // reports for header cells.
            if (e.RowIndex > -1 && e.RowIndex < m_dataGridView.Rows.Count &&
                e.RowIndex < _sortInfo.SortLevels.Count)
            {
                var level = _sortInfo.SortLevels[e.RowIndex];
                var gridCell = m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Column 0 is the column-name combo and column 1 the sort-order combo, in the
                // order InitDataGrid adds them.
                if (e.ColumnIndex == 0)
                {
                    level.Column = gridCell.Value as string;
                }
                else if (e.ColumnIndex == 1)
                {
                    // The cell holds the Name string of the chosen entry, which is parsed back
                    // into the enum value.
                    var sortOrder = (SortOrderType) Enum.Parse(typeof (SortOrderType), (string) gridCell.Value);
                    level.SortOrder = sortOrder;
                }
            }
        }

        private void OnOkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate reports problems by throwing ValidationException; the dialog then shows
                // and logs the message and stays open with DialogResult unset.
                _sortInfo.Validate();
            }
            catch (ValidationException ex)
            {
                GenericDialog.ShowError(27, this,
                    PlantToolsResources.ErrorText, ex.Message, ex);
                Log.Error(PlantToolsResources.ErrorText, ex);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Rebuilds are skipped here; the up and down handlers call UpdateUpDownButtons
            // themselves after reselecting a row.
            if (!_populatingGridView)
            {
                UpdateUpDownButtons();
            }
        }

        private void OnUpBtn_Click(object sender, EventArgs e)
        {
            // Moves the level in SortInfo, rebuilds, then reselects it at its new index so
            // repeated clicks keep moving the same level; from index 2, the level lands at index 1
            // and row 1 becomes current.
            if (m_dataGridView.CurrentRow != null && m_dataGridView.CurrentRow.Index > 0)
            {
                var index = m_dataGridView.CurrentRow.Index;
                _sortInfo.MoveLevelUp(index);
                UpdateGridView();
                m_dataGridView.CurrentCell = m_dataGridView.Rows[index - 1].Cells[0];
                UpdateUpDownButtons();
            }
        }

        private void OnDownBtn_Click(object sender, EventArgs e)
        {
            // Mirror of the up handler: from index 0 of three rows, the level lands at index 1 and
            // row 1 becomes current, with both buttons then enabled.
            if (m_dataGridView.CurrentRow != null && m_dataGridView.CurrentRow.Index < m_dataGridView.Rows.Count - 1)
            {
                var index = m_dataGridView.CurrentRow.Index;
                _sortInfo.MoveLevelDown(index);
                UpdateGridView();
                m_dataGridView.CurrentCell = m_dataGridView.Rows[index + 1].Cells[0];
                UpdateUpDownButtons();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;
        private Button m_addLevelBtn;
        private Button m_deleteLevelBtn;
        private Button m_cancelBtn;
        private Button _okBtn;
        private DBufferedTableLayoutPanel m_topTableLayoutPanel;
        private Button m_upBtn;
        private Button m_downBtn;
        private DataGridView m_dataGridView;
        private DBufferedTableLayoutPanel m_bottomTableLayoutPanel;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching from the static event lets the form be released and stops Localize
                // from running against a disposed form.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_dataGridView = new DataGridView();
            m_bottomTableLayoutPanel = new DBufferedTableLayoutPanel();
            _okBtn = new Button();
            m_cancelBtn = new Button();
            m_topTableLayoutPanel = new DBufferedTableLayoutPanel();
            m_addLevelBtn = new Button();
            m_deleteLevelBtn = new Button();
            m_upBtn = new Button();
            m_downBtn = new Button();
            ((ISupportInitialize) (m_dataGridView)).BeginInit();
            m_bottomTableLayoutPanel.SuspendLayout();
            m_topTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // m_dataGridView
            // 
            m_dataGridView.AllowUserToAddRows = false;
            m_dataGridView.AllowUserToDeleteRows = false;
            m_dataGridView.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)
                                                      | AnchorStyles.Right)));
            m_dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_dataGridView.BackgroundColor = Color.White;
            m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dataGridView.GridColor = Color.LightGray;
            m_dataGridView.Location = new Point(12, 43);
            m_dataGridView.MultiSelect = false;
            m_dataGridView.Name = "m_dataGridView";
            m_dataGridView.RowHeadersWidth = 25;
            m_dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            m_dataGridView.RowTemplate.Height = 24;
            m_dataGridView.Size = new Size(372, 189);
            m_dataGridView.TabIndex = 0;
            m_dataGridView.CellValueChanged += OnDataGridView_CellValueChanged;
            m_dataGridView.CurrentCellChanged += OnDataGridView_CurrentCellChanged;
            m_dataGridView.DataError += OnDataGridView_DataError;
            // 
            // m_bottomTableLayoutPanel
            // 
            m_bottomTableLayoutPanel.Anchor = ((AnchorStyles) (((AnchorStyles.Bottom | AnchorStyles.Left)
                                                                | AnchorStyles.Right)));
            m_bottomTableLayoutPanel.BackColor = Color.Transparent;
            m_bottomTableLayoutPanel.ColumnCount = 3;
            m_bottomTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_bottomTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_bottomTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_bottomTableLayoutPanel.Controls.Add(_okBtn, 1, 0);
            m_bottomTableLayoutPanel.Controls.Add(m_cancelBtn, 2, 0);
            m_bottomTableLayoutPanel.Location = new Point(9, 238);
            m_bottomTableLayoutPanel.Name = "m_bottomTableLayoutPanel";
            m_bottomTableLayoutPanel.RowCount = 1;
            m_bottomTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_bottomTableLayoutPanel.Size = new Size(375, 32);
            m_bottomTableLayoutPanel.TabIndex = 6;
            // 
            // _okBtn
            // 
            _okBtn.AutoSize = true;
            _okBtn.Dock = DockStyle.Fill;
            _okBtn.Location = new Point(216, 3);
            _okBtn.Name = "_okBtn";
            _okBtn.Size = new Size(75, 26);
            _okBtn.TabIndex = 4;
            _okBtn.Text = "OK";
            _okBtn.UseVisualStyleBackColor = true;
            _okBtn.Click += OnOkBtn_Click;
            // 
            // m_cancelBtn
            // 
            m_cancelBtn.AutoSize = true;
            m_cancelBtn.DialogResult = DialogResult.Cancel;
            m_cancelBtn.Dock = DockStyle.Fill;
            m_cancelBtn.Location = new Point(297, 3);
            m_cancelBtn.Name = "m_cancelBtn";
            m_cancelBtn.Size = new Size(75, 26);
            m_cancelBtn.TabIndex = 3;
            m_cancelBtn.Text = "Cancel";
            m_cancelBtn.UseVisualStyleBackColor = true;
            m_cancelBtn.Click += OnCancelBtn_Click;
            // 
            // m_topTableLayoutPanel
            // 
            m_topTableLayoutPanel.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Left)
                                                             | AnchorStyles.Right)));
            m_topTableLayoutPanel.BackColor = Color.Transparent;
            m_topTableLayoutPanel.ColumnCount = 5;
            m_topTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_topTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_topTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_topTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_topTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_topTableLayoutPanel.Controls.Add(m_addLevelBtn, 0, 0);
            m_topTableLayoutPanel.Controls.Add(m_deleteLevelBtn, 1, 0);
            m_topTableLayoutPanel.Controls.Add(m_upBtn, 2, 0);
            m_topTableLayoutPanel.Controls.Add(m_downBtn, 3, 0);
            m_topTableLayoutPanel.Location = new Point(9, 6);
            m_topTableLayoutPanel.Name = "m_topTableLayoutPanel";
            m_topTableLayoutPanel.RowCount = 1;
            m_topTableLayoutPanel.RowStyles.Add(new RowStyle());
            m_topTableLayoutPanel.Size = new Size(372, 31);
            m_topTableLayoutPanel.TabIndex = 5;
            // 
            // m_addLevelBtn
            // 
            m_addLevelBtn.AutoSize = true;
            m_addLevelBtn.Dock = DockStyle.Fill;
            m_addLevelBtn.ImageAlign = ContentAlignment.TopLeft;
            m_addLevelBtn.Location = new Point(3, 3);
            m_addLevelBtn.Name = "m_addLevelBtn";
            m_addLevelBtn.Size = new Size(117, 27);
            m_addLevelBtn.TabIndex = 1;
            m_addLevelBtn.Text = "Add level";
            m_addLevelBtn.TextAlign = ContentAlignment.MiddleLeft;
            m_addLevelBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            m_addLevelBtn.UseVisualStyleBackColor = true;
            m_addLevelBtn.Click += OnAddLevelBtn_Click;
            // 
            // m_deleteLevelBtn
            // 
            m_deleteLevelBtn.AutoSize = true;
            m_deleteLevelBtn.Dock = DockStyle.Fill;
            m_deleteLevelBtn.ImageAlign = ContentAlignment.TopLeft;
            m_deleteLevelBtn.Location = new Point(126, 3);
            m_deleteLevelBtn.Name = "m_deleteLevelBtn";
            m_deleteLevelBtn.Size = new Size(117, 27);
            m_deleteLevelBtn.TabIndex = 2;
            m_deleteLevelBtn.Text = "Delete level";
            m_deleteLevelBtn.TextAlign = ContentAlignment.MiddleLeft;
            m_deleteLevelBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            m_deleteLevelBtn.UseVisualStyleBackColor = true;
            m_deleteLevelBtn.Click += OnDeleteLevelBtn_Click;
            // 
            // m_upBtn
            // 
            m_upBtn.Location = new Point(249, 3);
            m_upBtn.Name = "m_upBtn";
            m_upBtn.Size = new Size(25, 25);
            m_upBtn.TabIndex = 3;
            m_upBtn.UseVisualStyleBackColor = true;
            m_upBtn.Click += OnUpBtn_Click;
            // 
            // m_downBtn
            // 
            m_downBtn.Location = new Point(280, 3);
            m_downBtn.Name = "m_downBtn";
            m_downBtn.Size = new Size(25, 25);
            m_downBtn.TabIndex = 4;
            m_downBtn.UseVisualStyleBackColor = true;
            m_downBtn.Click += OnDownBtn_Click;
            // 
            // SortColumnsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_cancelBtn;
            ClientSize = new Size(396, 270);
            Controls.Add(m_bottomTableLayoutPanel);
            Controls.Add(m_topTableLayoutPanel);
            Controls.Add(m_dataGridView);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 250);
            Name = "SortColumnsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sort";
            ((ISupportInitialize) (m_dataGridView)).EndInit();
            m_bottomTableLayoutPanel.ResumeLayout(false);
            m_bottomTableLayoutPanel.PerformLayout();
            m_topTableLayoutPanel.ResumeLayout(false);
            m_topTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
