// Stand-in for SAP Business One's DI API (SAPbobsCOM), a Windows COM library that needs an SAP Business One server.
namespace SAPbobsCOM
{
    public class Company
    {
        private string m_lastError = "";

        public string Server { get; set; }

        public string CompanyDB { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// This stub fails only on empty CompanyDB or UserName and never reaches a server, unlike
        /// the real Connect.
        /// </summary>
        public int Connect()
        {
            if(string.IsNullOrEmpty(CompanyDB) || string.IsNullOrEmpty(UserName))
            {
                m_lastError = "Company database and user name are required";
                return -1;
            }
            return 0;
        }

        public string GetLastErrorDescription()
        {
            return m_lastError;
        }

        public void Disconnect()
        {
        }
    }
}
