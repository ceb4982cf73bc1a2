/*
 * Gives a DataGridView a date column that shows values as short dates and edits them with a date
 * picker. The column uses CalendarCell as its cell template; when editing starts, the grid creates
 * the cell's EditType, CalendarEditingControl, and InitializeEditingControl copies the cell's
 * DateTime into it. Changes in the picker mark the current cell dirty, and on commit the grid
 * reads back a short date string, which drops the time of day.
 */
using System;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public class DataGridViewCalendarColumn : DataGridViewColumn
    {
        public DataGridViewCalendarColumn()
            : base(new CalendarCell())
        {

        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A non-null template passes only if CalendarCell is assignable to its type,
                // otherwise InvalidCastException; null is accepted.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
                {
                    throw new InvalidCastException("Must be a CalendarCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {

        /// <summary>
        /// The "d" format shows the date only, in the current culture's short date pattern.
        /// </summary>
        public CalendarCell()
            : base()
        {
            // Use the short date format.
            this.Style.Format = "d";
        }

        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            CalendarEditingControl ctl =
                DataGridView.EditingControl as CalendarEditingControl;
            // Null or DBNull leaves the picker at the value it already holds, since a
            // DateTimePicker cannot hold an empty value.
            if (ctl != null && this.Value != null && this.Value != DBNull.Value)
            {
                ctl.Value = (DateTime)this.Value;
            }
        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that CalendarCell uses.
                return typeof(CalendarEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Return the type of the value that CalendarCell contains.
                return typeof(DateTime);
            }
        }

        /// <summary>
        /// New rows start with the current local date and time.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // Use the current date and time as the default value.
                return DateTime.Now;
            }
        }
    }

    class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool m_valueChanged;

        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditingControlFormattedValue
        {
            // Only the date part is returned, so committing an edit stores midnight of the chosen
            // day.
            get { return this.Value.ToShortDateString(); }
            set
            {
                string newValue = value as string;
                if (newValue != null)
                {
                    // Parsing uses the current culture and throws FormatException for text it
                    // cannot read; values that are not strings are ignored.
                    this.Value = DateTime.Parse(newValue);
                }
            }
        }

        public int EditingControlRowIndex { get; set; }

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged
        {
            get { return m_valueChanged; }
            set { m_valueChanged = value; }
        }

        public Cursor EditingPanelCursor 
        {
            get { return Cursor; }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left, for example, is kept
            // by the picker as well.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    // The picker keeps navigation keys to move between and change date parts
                    // rather than letting the grid move to another cell.
                    return true;
                default:
                    // Other keys go to the picker only when the grid does not want them.
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Left empty; selectAll is ignored.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Notify the DataGridView that the contents of the cell
            // have changed.
            m_valueChanged = true;
            // Marking the cell dirty makes the grid treat the edit as pending and read the
            // formatted value on commit; m_valueChanged is set first so EditingControlValueChanged
            // already reports the change.
            EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
