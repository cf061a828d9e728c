/*
 * Runs a SQL text query through Enterprise Library and returns the open data reader, either as an
 * IDataReader or cast to SqlDataReader. GetSqlDataReader builds on GetIDataReader, and the
 * extension ToSqlDataReader delegates to CastToSqlDataReader, so every SqlDataReader path ends in
 * the same direct cast. Callers own the returned reader and must dispose it.
 */
using System;
using System.Web;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace DataAccessEntLib
{
    public static class DataObject
    {
       /// <summary>
       /// Builds the database from a raw connection string and runs the query text as given, with
       /// no parameters, returning the reader still open.
       /// </summary>
       public static IDataReader GetIDataReader(String connectionString, String sqlQuery)
        {   
            SqlDatabase database = new SqlDatabase(connectionString);
            DbCommand dbCommand = database.GetSqlStringCommand(sqlQuery);
            return database.ExecuteReader(dbCommand);
        }
        public static SqlDataReader GetSqlDataReader(String connectionString, String sqlQuery)
        {
            IDataReader iDataReader = GetIDataReader(connectionString, sqlQuery);
            // This is a direct cast, so an InvalidCastException is thrown if the returned reader
            // is not a SqlDataReader; that reader is disposed first, which closes its connection.
            if (!(iDataReader is SqlDataReader))
            {
                iDataReader.Dispose();
            }
            return (SqlDataReader)iDataReader;
        }
        /// <summary>
        /// Works like GetSqlDataReader, but creates the database from the configured connection
        /// string with this name instead of from a raw string.
        /// </summary>
        public static SqlDataReader GetSqlDataReader_V3(String connectionStringName, String sqlQuery)
        {
            Database database = DatabaseFactory.CreateDatabase(connectionStringName);
            DbCommand dbCommand = database.GetSqlStringCommand(sqlQuery);
            IDataReader iDataReader = database.ExecuteReader(dbCommand);
            if (!(iDataReader is SqlDataReader))
            {
                iDataReader.Dispose();
            }
            return (SqlDataReader)iDataReader;
        }
        public static SqlDataReader CastToSqlDataReader(IDataReader iDataReader)
        {
            // A direct cast, like GetSqlDataReader's.
            return (SqlDataReader)iDataReader;
        }
        public static SqlDataReader ToSqlDataReader(this IDataReader iDataReader)
        {
            return CastToSqlDataReader(iDataReader);
        }
    }
}
