using System;

namespace FenroNor.ElriTor.RuleOperator
{
    /// <summary>
    /// Class represents an operator required to perform an operation on any related table column.
    /// </summary>
    public class AnyRelatedTableColumnOperator : Operator
    {
        private readonly string m_tableName;
        private readonly string m_columnName;

        /// <summary>
        /// Creates an instance of the AnyRelatedTableColumnOperator class.
        /// </summary>
        /// <param name="table">Name of the table to derive column value from.</param>
        /// <param name="columnName">Name of the column of interest.</param>
        public AnyRelatedTableColumnOperator(string table, string columnName)
        {
            // Empty names are rejected together with null, both as ArgumentNullException, so a
            // created operator always has a table and a column.
            if (string.IsNullOrEmpty(table))
            {
                throw new ArgumentNullException("table");
            }

            if (string.IsNullOrEmpty(columnName))
            {
                throw new ArgumentNullException("columnName");
            }

            m_tableName = table;
            m_columnName = columnName;
        }

        /// <summary>
        /// Gets the table name associated with this operation.
        /// </summary>
        public string TableName
        {
            get { return m_tableName; }
        }

        /// <summary>
        /// Gets the column name assoicated with this operation.
        /// </summary>
        public string ColumnName
        {
            get { return m_columnName; }
        }
    }
}
