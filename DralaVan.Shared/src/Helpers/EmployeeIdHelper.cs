/*
 * Packs a uid and a client id into a Guid, or returns Guid.Empty when either is missing.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DralaVan.Shared.Helpers
{
    public static class EmployeeIdHelper
    {
        public static Guid NewGuid(long? uid, int? clientId)
        {

            if (!uid.HasValue || !clientId.HasValue)
            {
                return Guid.Empty;
            }
            // Bytes 0 to 7 hold uid and bytes 12 to 15 hold clientId, in BitConverter's platform
            // byte order; bytes 8 to 11 stay zero.
            byte[] guidBytes = new byte[16];
           
            BitConverter.GetBytes(uid.Value).CopyTo(guidBytes, 0);
            BitConverter.GetBytes(clientId.Value).CopyTo(guidBytes, 12);

            return new Guid(guidBytes);

        }
    }
}
