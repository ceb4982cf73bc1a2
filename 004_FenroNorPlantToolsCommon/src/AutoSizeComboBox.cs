using System.Drawing;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// ComboBox that widens its drop-down list to fit the widest item text just before it opens.
    /// </summary>
    public class AutoSizeComboBox : ComboBox
    {
        public AutoSizeComboBox() : base()
        {
            // do nothing
        }

        /// <summary>
        /// Refreshes the DisplayMember strings of each item in the ComboBox.
        /// </summary>
        public void RefreshItemsDisplayNames()
        {
            RefreshItems();
        }

        /// <summary>
        /// This method is called the Drop-Down portion of the ComboBox is about to be displayed.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnDropDown(System.EventArgs e)
        {
            using (System.Drawing.Graphics Graphics = CreateGraphics())
            {
                System.Drawing.Font Font = this.Font;
                // When there are more items than MaxDropDownItems, a scroll bar appears and takes
                // up space, so its width is added to each measured item width.
                int VertScrollBarWidth = Items.Count > MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;

                foreach (object o in Items)
                {
                    string s = GetItemText(o);
                    int CurrentWidth = (int)Graphics.MeasureString(s, Font).Width + VertScrollBarWidth;

                    // The width only grows, so it never shrinks below the designer value or an
                    // earlier, wider list.
                    if (DropDownWidth < CurrentWidth)
                    {
                        DropDownWidth = CurrentWidth;
                    }
                }
            }
            // The base call comes after sizing so the list opens at the new width.
            base.OnDropDown(e);
        }
    }
}
