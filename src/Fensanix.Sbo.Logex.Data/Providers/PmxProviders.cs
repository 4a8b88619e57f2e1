/*
 * Declares data providers for extensions, workflows and workflow scripts, and each provider is
 * constructed with a PmxDbConnection. The GetNewBO methods return fresh objects with every
 * property at its default, ready to be filled in. Extensions are looked up by string code,
 * workflows by name and scripts by integer internal key.
 */
namespace Fensanix.Sbo.Logex.Data.Providers
{
    using System;
    using Fensanix.Foundation.Data.Sbo;
    using Fensanix.Sbo.Logex.Data.BusinessObjects;

    public class PmxExtensionProvider
    {
        public PmxExtensionProvider(PmxDbConnection connection)
        {
        }

        /// <summary>
        /// Creates the object in memory only and touches no database.
        /// </summary>
        public PmxExtension GetNewBO()
        {
            return new PmxExtension();
        }

        public PmxExtension GetBO(string code)
        {
            throw new NotImplementedException();
        }

        public void AddBO(PmxExtension bo)
        {
            throw new NotImplementedException();
        }

        public void UpdateBO(PmxExtension bo, bool updateChildren, bool checkConcurrency)
        {
            throw new NotImplementedException();
        }
    }

    public class PmxWorkflowProvider
    {
        public PmxWorkflowProvider(PmxDbConnection connection)
        {
        }

        public PmxWorkflow GetWorkflowByName(string name)
        {
            throw new NotImplementedException();
        }
    }

    public class PmxWorkflowScriptProvider
    {
        public PmxWorkflowScriptProvider(PmxDbConnection connection)
        {
        }

        public PmxWorkflowScript GetNewBO()
        {
            return new PmxWorkflowScript();
        }

        public PmxWorkflowScript GetBO(int internalKey)
        {
            throw new NotImplementedException();
        }

        public void AddBO(PmxWorkflowScript bo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes its own connection argument in addition to the one passed to the provider's
        /// constructor.
        /// </summary>
        public void UpdateSourceFromFileAndCompile(PmxWorkflowScript script, string sourceFilePath, PmxDbConnection connection)
        {
            throw new NotImplementedException();
        }
    }
}
