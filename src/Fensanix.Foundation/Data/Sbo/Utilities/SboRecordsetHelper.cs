/*
 * Runs a whole SQL script as a single non-query command on the wrapped connection, which must
 * already be open. The command is disposed afterwards, and the affected-row count is discarded.
 */
namespace Fensanix.Foundation.Data.Sbo.Utilities
{
    using Fensanix.Foundation.Diagnostics;

    public static class SboRecordsetHelper
    {
        public static void RunSqlScript(ILog log, string sqlScript, PmxDbConnection connection)
        {
            using(var command = connection.Connection.CreateCommand())
            {
                command.CommandText = sqlScript;
                command.ExecuteNonQuery();
            }
        }
    }
}
