/*
 * Builds a PostgreSQL connection from an SBO-style connection string by translating its keys into
 * Npgsql's, then hands the connection to the base wrapper.
 */
namespace Fensanix.Foundation.Data.Sbo
{
    using System.Data.Common;
    using Npgsql;

    public class PmxDbConnectionSql : PmxDbConnection
    {
        public PmxDbConnectionSql(string connectionString)
            : base(CreateConnection(connectionString))
        {
        }

        private static DbConnection CreateConnection(string connectionString)
        {
            // This only parses the string into key/value pairs. Key lookup is case-insensitive,
            // and each of the four keys read below must be present. For example,
            // Server=h;CompanyDB=c;DbUserName=u;DbPassword=p yields Host=h, Database=c,
            // Username=u, Password=p.
            var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = (string)settings["Server"],
                Database = (string)settings["CompanyDB"],
                Username = (string)settings["DbUserName"],
                Password = (string)settings["DbPassword"]
            };
            return new NpgsqlConnection(builder.ConnectionString);
        }
    }
}
