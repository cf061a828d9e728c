// Stand-in for the Enterprise Library Data Access Block, which NuGet does not serve: only the
// members that DataObject calls, doing the work with System.Data.SqlClient.
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        public abstract DbCommand GetSqlStringCommand(string query);
        public abstract IDataReader ExecuteReader(DbCommand command);
    }

    public static class DatabaseFactory
    {
        /// <summary>
        /// Resolves the connection string name from the application's configuration.
        /// </summary>
        public static Database CreateDatabase(string name)
        {
            return new SqlDatabase(ConfigurationManager.ConnectionStrings[name].ConnectionString);
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        private readonly string connectionString;

        public SqlDatabase(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override DbCommand GetSqlStringCommand(string query)
        {
            return new SqlCommand(query);
        }

        /// <summary>
        /// The command gets its own opened connection, which closes when the reader is disposed.
        /// </summary>
        public override IDataReader ExecuteReader(DbCommand command)
        {
            command.Connection = new SqlConnection(connectionString);
            command.Connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
