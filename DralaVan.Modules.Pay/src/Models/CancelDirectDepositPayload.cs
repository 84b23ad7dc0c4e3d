/*
 * Carries a single settable Notes string and no other data or behaviour.
 */
using Newtonsoft.Json;

namespace DralaVan.Modules.Pay.Models
{
   public class CancelDirectDepositPayload
    {
        public string Notes { get; set; }
    }
}
