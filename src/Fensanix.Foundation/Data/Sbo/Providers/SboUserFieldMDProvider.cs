/*
 * Accepts an SBO connection and any number of types through a params array, including none.
 */
namespace Fensanix.Foundation.Data.Sbo.Providers
{
    using System;

    public class SboUserFieldMDProvider
    {
        public SboUserFieldMDProvider(SboConnection connection)
        {
        }

        public void AddUpdateUserFields(params Type[] types)
        {
            throw new NotImplementedException();
        }
    }
}
