/*
 * Reads a whole embedded resource as text. An unknown resource name gives a null stream, which the
 * StreamReader constructor rejects with ArgumentNullException.
 */
namespace Fensanix.Foundation.Resources
{
    using System.IO;
    using System.Reflection;

    public static class ResourceHelper
    {
        public static string ReadResourceContentAsString(Assembly assembly, string resourceName)
        {
            using(var reader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
