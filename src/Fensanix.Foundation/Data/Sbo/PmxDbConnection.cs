/*
 * Wraps an ADO.NET connection supplied by a subclass. Open is forwarded to that connection, and
 * disposing the wrapper disposes it, so the wrapper owns the connection's lifetime.
 */
namespace Fensanix.Foundation.Data.Sbo
{
    using System;
    using System.Data.Common;
    using System.Transactions;

    public abstract class PmxDbConnection : IDisposable
    {
        protected PmxDbConnection(DbConnection connection)
        {
            Connection = connection;
        }

        public DbConnection Connection { get; private set; }

        /// <summary>
        /// Uses default options. Callers must call Complete before disposing the scope, or the work
        /// done inside it is not committed.
        /// </summary>
        public static TransactionScope GetNewTransactionScope()
        {
            return new TransactionScope();
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
