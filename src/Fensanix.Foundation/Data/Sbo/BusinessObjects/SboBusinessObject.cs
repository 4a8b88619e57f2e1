/*
 * Gives business objects a shared base whose Dispose does nothing.
 */
namespace Fensanix.Foundation.Data.Sbo.BusinessObjects
{
    using System;

    public abstract class SboBusinessObject : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
