using System;
using System.Data;
using System.IO;
using Melberia.Data.SqlTypes;
using Microsoft.Data.Sqlite;
using Xunit;

// The tests share Command's static settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melberia.Data.Tests
{
    internal static class Database
    {
        /// <summary>
        /// A name for a new database file in the test output folder.
        /// </summary>
        public static string NewFile()
        {
            return Path.Combine(AppContext.BaseDirectory, Guid.NewGuid() + ".db");
        }

        /// <summary>
        /// Points Command at a new database file made from the named schema files, as the starts do.
        /// </summary>
        public static void Create(params string[] schemas)
        {
            Command.ProviderFactory = SqliteFactory.Instance;
            Command.ConnectionString = new SqliteConnectionStringBuilder { DataSource = NewFile() }.ToString();
            SqlTypeFactory.Initialize();
            foreach (string schema in schemas)
            {
                Query(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, schema)));
            }
        }

        public static DataTable Query(string text)
        {
            return (DataTable)new Command().ExecuteQuery(text, ReturnType.DataTable);
        }

        public static long Count(string table)
        {
            return (long)Query("SELECT COUNT(*) FROM " + table).Rows[0][0];
        }
    }
}
