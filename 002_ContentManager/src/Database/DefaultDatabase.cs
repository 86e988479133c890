#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using DSLCommon.SQLStorage;
using Npgsql;

#endregion

namespace ContentManager.Database
{
    /// <summary>
    /// Directory of the content databases of each company, read from the catalogue in the Master database
    /// </summary>
    public class DefaultDatabase
    {
        private static readonly DefaultDatabase instance = new DefaultDatabase();

        /// <summary>
        /// Connection strings by company, loaded once per company
        /// </summary>
        private readonly ConcurrentDictionary<string, Dictionary<DBDocumentType, string>> directory =
            new ConcurrentDictionary<string, Dictionary<DBDocumentType, string>>(StringComparer.OrdinalIgnoreCase);

        public static DefaultDatabase Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Method who return the content databases of the company
        /// </summary>
        /// <param guidCompany="Guid of the company"></param>
        /// <returns>Connection string by type of database</returns>
        public Dictionary<DBDocumentType, string> getDatabaseDirectory(string guidCompany)
        {
            return directory.GetOrAdd(guidCompany, loadDatabaseDirectory);
        }

        /// <summary>
        /// Method who return the connection string of a content database of the company
        /// </summary>
        /// <param guidCompany="Guid of the company"></param>
        /// <param type="Type of database"></param>
        /// <returns>Connection string, or "" when the company has no database of that type</returns>
        public string getContentConnStrByType(string guidCompany, DBDocumentType type)
        {
            string connString;
            return getDatabaseDirectory(guidCompany).TryGetValue(type, out connString) ? connString : "";
        }

        private Dictionary<DBDocumentType, string> loadDatabaseDirectory(string guidCompany)
        {
            var result = new Dictionary<DBDocumentType, string>();
            using (var conn = new NpgsqlConnection(SqlConnector.getConnectionString("Master")))
            using (var cmd = new NpgsqlCommand("SELECT DbType, ConnectionString FROM CompanyDatabase WHERE lower(GuidCompany) = lower(@guidCompany)", conn))
            {
                cmd.Parameters.AddWithValue("guidCompany", guidCompany);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result[(DBDocumentType)Enum.Parse(typeof(DBDocumentType), reader.GetString(0), true)] = reader.GetString(1);
                    }
                }
            }
            return result;
        }
    }
}
