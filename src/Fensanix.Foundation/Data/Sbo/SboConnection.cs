/*
 * Logs into SAP Business One through a DI API Company object that is configured from a connection
 * string when constructed. Open must run before use. It throws with the API's own error text when
 * Connect fails. Dispose disconnects.
 */
namespace Fensanix.Foundation.Data.Sbo
{
    using System;
    using System.Data.Common;
    using SAPbobsCOM;

    public class SboConnection : IDisposable
    {
        private readonly Company m_company = new Company();

        public SboConnection(string connectionString)
        {
            // Reads the UserName and Password keys, not the DbUserName and DbPassword keys that
            // PmxDbConnectionSql reads, so one string can carry both credential sets.
            var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
            m_company.Server = (string)settings["Server"];
            m_company.CompanyDB = (string)settings["CompanyDB"];
            m_company.UserName = (string)settings["UserName"];
            m_company.Password = (string)settings["Password"];
        }

        public void Open()
        {
            // Connect returns zero on success, and any other code means failure.
            if(m_company.Connect() != 0)
            {
                throw new InvalidOperationException(m_company.GetLastErrorDescription());
            }
        }

        public void Dispose()
        {
            m_company.Disconnect();
        }
    }
}
