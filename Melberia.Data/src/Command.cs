using System.Data;
using System.Data.Common;

namespace Melberia.Data
{
    /// <summary>
    /// Runs query text on the database that the start names through ProviderFactory and
    /// ConnectionString. Persist opens its connections the same way.
    /// </summary>
    public class Command
    {
        private static DbProviderFactory providerFactory;
        private static string connectionString;
        private string commandText;

        public static DbProviderFactory ProviderFactory
        {
            get { return providerFactory; }
            set { providerFactory = value; }
        }

        public static string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string CommandText
        {
            get { return commandText; }
            set { commandText = value; }
        }

        public object ExecuteQuery(ReturnType returnType)
        {
            return ExecuteQuery(commandText, returnType);
        }

        /// <summary>
        /// Runs the text and returns its first result's rows as a DataTable.
        /// </summary>
        public object ExecuteQuery(string commandText, ReturnType returnType)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = commandText;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    return table;
                }
            }
        }

        internal static DbConnection OpenConnection()
        {
            DbConnection connection = providerFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }
    }
}
