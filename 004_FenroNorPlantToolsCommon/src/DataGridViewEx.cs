using System;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Grid that can hide columns in which every cell is null or prints as an empty string.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        private bool m_hideEmptyColumns;

        /// <summary>
        /// Gets or sets a value indicating whether the grid must automatically hide empty columns.
        /// </summary>
        public bool HideEmptyColumns
        {
            get => m_hideEmptyColumns;
            set
            {
                m_hideEmptyColumns = value;
                UpdateVisibleColumns();
            }
        }

        /// <inheritdoc />
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            UpdateVisibleColumns();
        }

        /// <summary>
        /// With no rows, visibility is left as it was, so turning the option off on an empty grid
        /// does not show hidden columns again.
        /// </summary>
        private void UpdateVisibleColumns()
        {
            // exit if there are no data loaded
            if (this.Rows.Count == 0) return;

            foreach (DataGridViewColumn col in this.Columns)
            {
                // Every column is visible while the option is off. Cells are only rechecked when
                // the data source or the option changes, not on edit.
                col.Visible = !m_hideEmptyColumns || (m_hideEmptyColumns && !IsColumnEmpty(col.Name));
            }
        }

        private bool IsColumnEmpty(string colName)
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                object value = row.Cells[colName].Value;

                // if at least a cell is not empty, return false
                if (value != null && !String.IsNullOrEmpty(value.ToString())) return false;
            }

            return true;
        }
    }
}
