/*
 * Holds one sort criterion, a column key plus an order that starts as Ascending. IsValid requires
 * a non-empty column and an order other than None, as SortInfo.Validate checks.
 */
namespace FenroNor.PlantToolsCommon.Sort
{
    
    public class SortLevel
    {
        private string m_column;
        public string Column
        {
            get { return m_column; }
            set { m_column = value; }
        }

        private SortOrderType m_sortOrder = SortOrderType.Ascending;
        public SortOrderType SortOrder
        {
            get { return m_sortOrder; }
            set { m_sortOrder = value; }
        }

        public bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(m_column)
                       && m_sortOrder != SortOrderType.None;
            }
        }
    }
}
