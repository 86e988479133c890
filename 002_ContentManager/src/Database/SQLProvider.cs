#region

using System;
using System.Collections.Generic;
using System.Configuration;
using ContentManager.Entities;
using Npgsql;

#endregion

namespace ContentManager.Database
{
    /// <summary>
    /// Access to the table DocumentContent of a content database (PostgreSQL)
    /// </summary>
    public class SQLProvider
    {
        private static readonly SQLProvider instance = new SQLProvider();

        /// <summary>
        /// Columns of a document, SQL NULL read as ""
        /// </summary>
        private const string SELECT_DOCUMENT = "SELECT GuidDocument, DocumentType, COALESCE(Filename, ''), COALESCE(Content, ''), COALESCE(SubDirectory, ''), COALESCE(DocumentDate, '') FROM DocumentContent WHERE ";

        /// <summary>
        /// Max size in MB of a content database, from MaxSizeDB
        /// </summary>
        private readonly double maxSizeDB = Convert.ToDouble(ConfigurationManager.AppSettings["MaxSizeDB"]);

        public static SQLProvider Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Method who save or update a document
        /// </summary>
        /// <returns>1 saved, 2 nothing saved, 3 database error</returns>
        public int insertDocumentContent(string connString, string guidDoc, string docType, string filename, string content, string subDirectory, string documentDate)
        {
            try
            {
                int rows = execute(connString, "INSERT INTO DocumentContent (GuidDocument, DocumentType, Filename, Content, SubDirectory, DocumentDate) " +
                    "VALUES (@guid, @type, COALESCE(@filename, ''), @content, COALESCE(@subDirectory, ''), COALESCE(@date, '')) " +
                    "ON CONFLICT (GuidDocument) DO UPDATE SET DocumentType = EXCLUDED.DocumentType, Filename = EXCLUDED.Filename, " +
                    "Content = EXCLUDED.Content, SubDirectory = EXCLUDED.SubDirectory, DocumentDate = EXCLUDED.DocumentDate",
                    "guid", guidDoc, "type", docType, "filename", filename, "content", content, "subDirectory", subDirectory, "date", documentDate);
                return rows == 1 ? 1 : 2;
            }
            catch (NpgsqlException)
            {
                return 3;
            }
        }

        /// <summary>
        /// Method who return a document by its guid; a document with every value "" when there is none
        /// </summary>
        public DocContent getDocumentContenByGuid(string guidDoc, string connString)
        {
            List<DocContent> docs = query(connString, SELECT_DOCUMENT + "GuidDocument = @guid", "guid", guidDoc);
            return docs.Count > 0 ? docs[0] : new DocContent { guidDocument = "", filename = "", documentType = "", content = "", subDirectory = "", documentDate = "" };
        }

        /// <summary>
        /// Method who return the documents that meet the condition
        /// </summary>
        public List<DocContent> getContentDocument(string condition, string connString)
        {
            return query(connString, SELECT_DOCUMENT + condition);
        }

        /// <summary>
        /// Method who return the oldest document whose content is still in the database, or null
        /// </summary>
        public DocContent getOldestContentDocument(string connString)
        {
            List<DocContent> docs = query(connString, SELECT_DOCUMENT + "Content IS NOT NULL AND Content <> '' ORDER BY CreatedAt, GuidDocument LIMIT 1");
            return docs.Count > 0 ? docs[0] : null;
        }

        /// <summary>
        /// Method who point the document to its file in the subdirectory and drop its content from the database
        /// </summary>
        public bool updateDocument(string guidDoc, string subDirectory, string connString)
        {
            // Without a subdirectory the file was not written: the content stays
            if (String.IsNullOrEmpty(subDirectory))
            {
                return false;
            }
            return execute(connString, "UPDATE DocumentContent SET SubDirectory = @subDirectory, Content = NULL WHERE GuidDocument = @guid",
                "subDirectory", subDirectory, "guid", guidDoc) == 1;
        }

        /// <summary>
        /// Method who delete a document
        /// </summary>
        public bool deleteDocument(string guidDoc, string connString)
        {
            return execute(connString, "DELETE FROM DocumentContent WHERE GuidDocument = @guid", "guid", guidDoc) == 1;
        }

        /// <summary>
        /// Method who return the space of the database in MB. The data size is the stored size of the contents,
        /// which drops as soon as a content is moved (the size of the database files does not), so the free
        /// space is MaxSizeDB less the data size
        /// </summary>
        public DBDetails getSpaceUsed(string connString)
        {
            using (var conn = new NpgsqlConnection(connString))
            using (var cmd = new NpgsqlCommand("SELECT pg_database_size(current_database()) / 1048576.0::float8, " +
                "COALESCE(SUM(pg_column_size(Content)), 0) / 1048576.0::float8 FROM DocumentContent", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    double databaseSize = reader.GetDouble(0);
                    double dataSize = reader.GetDouble(1);
                    return new DBDetails { databaseSize = databaseSize, dataSize = dataSize, usedSpaceMb = dataSize, freeSpaceMb = maxSizeDB - dataSize };
                }
            }
        }

        /// <summary>
        /// Method who return the max size in MB of a content database. The log (WAL) belongs to the whole server,
        /// so only the data counts against a database
        /// </summary>
        public double getMaxSizeDB(int maxSizeDB, int maxSizeLogDB, string connString)
        {
            return maxSizeDB;
        }

        /// <summary>
        /// Method who return the free space in MB of the database (max size less the stored size of the contents),
        /// and the used space
        /// </summary>
        public double getFreeSpaceInDB(string connString, int maxSizeDB, int maxSizeLogDB, out double usedSpace)
        {
            DBDetails details = getSpaceUsed(connString);
            usedSpace = details.usedSpaceMb;
            return maxSizeDB - details.dataSize;
        }

        private List<DocContent> query(string connString, string sql, params object[] parameters)
        {
            var docs = new List<DocContent>();
            using (var conn = new NpgsqlConnection(connString))
            using (var cmd = command(conn, sql, parameters))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        docs.Add(new DocContent { guidDocument = reader.GetString(0), documentType = reader.GetString(1), filename = reader.GetString(2),
                            content = reader.GetString(3), subDirectory = reader.GetString(4), documentDate = reader.GetString(5) });
                    }
                }
            }
            return docs;
        }

        private int execute(string connString, string sql, params object[] parameters)
        {
            using (var conn = new NpgsqlConnection(connString))
            using (var cmd = command(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Command with its parameters given as name, value, name, value...
        /// </summary>
        private static NpgsqlCommand command(NpgsqlConnection conn, string sql, object[] parameters)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < parameters.Length; i += 2)
            {
                cmd.Parameters.Add(new NpgsqlParameter((string)parameters[i], NpgsqlTypes.NpgsqlDbType.Text) { Value = parameters[i + 1] ?? DBNull.Value });
            }
            return cmd;
        }
    }
}
