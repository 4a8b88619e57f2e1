/*
 * Declares three business-object shapes as plain settable properties without validation. Each
 * inherits the shared base's no-op Dispose.
 */
namespace Fensanix.Sbo.Logex.Data.BusinessObjects
{
    using Fensanix.Foundation.Data.Sbo.BusinessObjects;

    public class PmxExtension : SboBusinessObject
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public string ExtensionTypeCode { get; set; }

        public string Type { get; set; }
    }

    public class PmxWorkflowScript : SboBusinessObject
    {
        public string Name { get; set; }

        public string ExecutionType { get; set; }
    }

    public class PmxWorkflow : SboBusinessObject
    {
        public string ObjType { get; set; }

        /// <summary>
        /// This is an integer key, unlike PmxExtension, whose records are looked up by a string
        /// Code.
        /// </summary>
        public int InternalKey { get; set; }
    }
}
