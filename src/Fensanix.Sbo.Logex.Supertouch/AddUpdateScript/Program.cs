/*
 * Opens a Business One connection and then a SQL connection to the same configured database, each
 * inside its own transaction scope, and reports progress on the console. The connection string is
 * a static default that the first command-line argument can replace before any connection is made.
 * Helper methods add or update extension records and workflow scripts, create user fields from
 * types, and run SQL scripts embedded as resources. Any failure is logged instead of ending the
 * process, and under a debugger the window waits for Enter.
 */
namespace AddUpdateScript
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using Fensanix.Foundation.Data.Sbo;
    using Fensanix.Foundation.Data.Sbo.BusinessObjects;
    using Fensanix.Foundation.Data.Sbo.Providers;
    using Fensanix.Foundation.Data.Sbo.Utilities;
    using Fensanix.Foundation.Diagnostics;
    using Fensanix.Foundation.Reflection;
    using Fensanix.Foundation.Resources;
    using Fensanix.Sbo.Logex.Data.BusinessObjects;
    using Fensanix.Sbo.Logex.Data.Providers;

    internal class Program
    {
        /// <summary>
        /// Not readonly because Main may overwrite it with args[0] before Execute reads it for both
        /// connections.
        /// </summary>
        private static string CONNECTION_STRING = @"Server=dev-sap.example;CompanyDB=SBODemo_US;ExtraDb=PMX_SBODemo_US;UseTrusted=False;DbUserName=<db-user>;DbPassword=<db-password>;UserName=<user>;Password=<password>;Pooling=True;MinPoolSize=2;MaxPoolSize=10;ServerType=MSSQL2008;DBCultureInfo=en-US;LicenseServer=localhost:30000";

        /// <summary>
        /// Provider logger
        /// </summary>
        private static readonly ILog s_log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static void Main(string[] args)
        {
            // Only the first argument is used; any further arguments are ignored.
            if(args.Length > 0)
            {
                CONNECTION_STRING = args[0];
            }

            try
            {
                // Logging to the console is set up before any work, so the error logged in the
                // catch below can be printed there.
                LogProvider.SetConsoleAppender("WARN");
                
                Execute();
            }
            catch(Exception ex)
            {
                // The exception is logged with an empty message and not rethrown, so the process
                // still reaches the debugger pause and exits normally.
                s_log.Error("", ex);
            }

            if(Debugger.IsAttached)
            {
                Console.WriteLine("Press <Enter>");
                Console.ReadLine();
            }
        }

        private static void Execute()
        {      
            // Complete is reached only if Open succeeds; an exception skips it, and the scope is
            // disposed without being completed.
            using(var trans = PmxDbConnection.GetNewTransactionScope())
            {
                using(var sboConn = new SboConnection(CONNECTION_STRING))
                {
                    sboConn.Open();

                    Console.WriteLine("Connection is open to database");
                }

                trans.Complete();
            }
            using(var trans = PmxDbConnection.GetNewTransactionScope())
            {                
                using(var sqlConn = new PmxDbConnectionSql(CONNECTION_STRING))
                {                    
                    sqlConn.Open();
                    Console.WriteLine("Tables");
                    
                    trans.Complete();
                }
            }
            Console.WriteLine("Done ...");
        }

        /// <summary>
        /// Looks up the extension by code and creates it with that code only when none exists.
        /// Name, type code and type are then set on both paths, and the type is stored as a
        /// combined type and assembly name. The finally block disposes the object even when the add
        /// or update throws.
        /// </summary>
        private static void AddUpdateExtension(string code, string name, Type type, string extensionTypeCode, PmxDbConnectionSql conn)
        {
            var extensionProvider = new PmxExtensionProvider(conn);

            PmxExtension bo = null;

            try
            {
                // Records which path was taken, because bo is non-null after both branches and
                // cannot tell them apart.
                bool isNew = false;

                bo = extensionProvider.GetBO(code);

                if(bo == null)
                {
                    isNew = true;

                    bo = extensionProvider.GetNewBO();
                    bo.Code = code;
                }

                bo.Name = name;
                bo.ExtensionTypeCode = extensionTypeCode;
                bo.Type = ReflectionHelper.GetTypeAndAssemblyName(type);


                if(isNew)
                {
                    extensionProvider.AddBO(bo);   
                }
                else
                {
                    extensionProvider.UpdateBO(bo, false, false);
                }
            }
            finally
            {
                if(bo != null)
                    bo.Dispose();
            }
        }
        
        /// <summary>
        /// The workflow found by name decides the outcome. If there is none, a new script is added.
        /// If its object type is "PMX_WFSC", the existing script is loaded by its internal key. For
        /// any other type, script stays null and nothing is changed.
        /// </summary>
        private static void AddUpdateWorkflowScript(string executionType, string name, string sourceFilePath, PmxDbConnectionSql sqlConn)
        {
            var workflowProvider = new PmxWorkflowProvider(sqlConn);

            var workflow = workflowProvider.GetWorkflowByName(name);

            var wfScriptProvider = new PmxWorkflowScriptProvider(sqlConn);
            PmxWorkflowScript script = null;

            if (workflow == null)
            {
                script = wfScriptProvider.GetNewBO();
                script.Name = name;
                // The new script is added with only its name. Execution type and source are set
                // below by the same steps used for an existing script.
                wfScriptProvider.AddBO(script);
            }
            else if(workflow.ObjType == "PMX_WFSC")
            {
                script = wfScriptProvider.GetBO(workflow.InternalKey);
            }

            if(script != null)
            {
                script.ExecutionType = executionType;
                wfScriptProvider.UpdateSourceFromFileAndCompile(script, sourceFilePath, sqlConn);
            }
        }

        /// <summary>
        /// Reads the resource named by the Tables prefix plus tableScript from the assembly
        /// containing SboCommands. For example, "X.sql" becomes
        /// "Fensanix.Sbo.Logex.Supertouch.Scripts.Tables.X.sql". The script is then run, with
        /// messages logged to s_log.
        /// </summary>
        private static void RunTableSqlScript(string tableScript, PmxDbConnection conn)
        {
            string sqlScript = ResourceHelper.ReadResourceContentAsString(Assembly.GetAssembly(typeof(Fensanix.Sbo.Logex.Supertouch.SboCommands)), "Fensanix.Sbo.Logex.Supertouch.Scripts.Tables." + tableScript);
            
            SboRecordsetHelper.RunSqlScript(s_log, sqlScript, conn);
        }

        private static void AddUpdateUserFieldsNotInTransaction(SboConnection conn, params Type[] types)
        {
            var sboUfProvider = new SboUserFieldMDProvider(conn);

            try
            {
                sboUfProvider.AddUpdateUserFields(types);
            }
            catch(Exception)
            {
                // A bare throw rethrows the provider's exception with its original stack trace.
                throw;  
            }
        }

        /// <summary>
        /// Works like RunTableSqlScript, but resolves the script under the StoredProcedures
        /// resource prefix.
        /// </summary>
        private static void RunStoredProcedureSqlScript(string spScript, PmxDbConnection conn)
        {
            string sqlScript = ResourceHelper.ReadResourceContentAsString(Assembly.GetAssembly(typeof(Fensanix.Sbo.Logex.Supertouch.SboCommands)), "Fensanix.Sbo.Logex.Supertouch.Scripts.StoredProcedures." + spScript);

            SboRecordsetHelper.RunSqlScript(s_log, sqlScript, conn);
        }
    }
}
