/*
 * Builds a type's full name plus its assembly's simple name, such as "A.B, A", with no version or
 * culture.
 */
namespace Fensanix.Foundation.Reflection
{
    using System;

    public static class ReflectionHelper
    {
        public static string GetTypeAndAssemblyName(Type type)
        {
            return type.FullName + ", " + type.Assembly.GetName().Name;
        }
    }
}
