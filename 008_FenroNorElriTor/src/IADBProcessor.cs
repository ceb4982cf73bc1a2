/*
 * Abstracts a database: creating and deleting it, defining tables, columns and indexes, and
 * reading or writing rows through table-level helpers or raw query text. Callers can use IsSQLite
 * to branch on the engine and HasConnection or IsDBExists to check state before working with it.
 */
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
namespace FenroNor.ElriTor
{
    using FenroNor.PlantToolLogger;
    using FenroNor.PlantToolsCommon.Extensions;
    using System.Data.Common;

    public interface IADBProcessor
    {
        #region public members

        string DbName { get; }

        void AddColumn(string tableName, string name, string type);

        bool ContainsColumn(string tableName, string name);

        void CreateDataBase();

        void DeleteDataBase();

        /// <summary>
        /// Only the table name is required; columns maps names to type text, and unique and
        /// onConflict are optional.
        /// </summary>
        void CreateTable(string name,
                         Dictionary<string, string> columns = null,
                         List<string> unique = null,
                         string onConflict = null);

        void Delete(string tableName, string[] conditions);

        void ExequteNonQuery(string query);

        DataTable ExequteQuery(string query);

        void Insert(string tableName, Dictionary<string, object> data);

        void Insert(string tableName, List<Dictionary<string, object>> records);

        bool HasConnection();

        bool IsDBExists();

        bool IsTableExists(string tableName);

        DataTable Select(string tableName,
                         string[] columns,
                         string[] conditions);

        void Update(string tableName, Dictionary<string, object> data, string[] conditions);

        /// <summary>
        /// Takes a batch of records, each a column-to-value map as in the Insert overloads.
        /// </summary>
        void UpdateOrInsert(string tableName, List<Dictionary<string, object>> records);

        bool IsIndexed(string tableName, string column, string indexName);

        void CreateIndex(string tableName, string column, string indexName);

        bool IsSQLite();

        IDataReader ExecuteReader(string query);

        void Close();

        /// <summary>
        /// Returns a processor for the given path, so one instance can produce others.
        /// </summary>
        IADBProcessor Create(string path);

        #endregion
    }

}
