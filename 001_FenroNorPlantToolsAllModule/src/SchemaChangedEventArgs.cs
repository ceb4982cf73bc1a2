/*
 * Carries the database, table and column whose schema changed, plus an extension-column flag. The
 * values are set once in the constructor and exposed read-only;
 * AllModuleSettings.RaiseDatabaseSchemaChanged creates it.
 */
using System;

namespace FenroNor.PlantToolsAllModule
{
	public class SchemaChangedEventArgs : EventArgs
	{
		private readonly string _dataBaseName;
		private readonly string _tableName;
		private readonly string _columnName;
		private readonly bool _isExtensionColumn;

		public SchemaChangedEventArgs(string databaseName, string tableName, string columnName, bool isExtensionColumn = false)
		{
			_dataBaseName = databaseName;
			_tableName = tableName;
			_columnName = columnName;
			_isExtensionColumn = isExtensionColumn;
		}

		public string DataBaseName => _dataBaseName;

		public string TableName => _tableName;

		public string ColumnName => _columnName;
		public bool IsExtensionColumn => _isExtensionColumn;
	}
}
