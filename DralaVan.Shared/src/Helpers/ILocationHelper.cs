/*
 * Declares location reads, fresh or cached, and a tracking toggle, next to a settable IsTracking
 * flag.
 */
using Microsoft.Maui.Devices.Sensors;
using System.Threading.Tasks;

namespace DralaVan.Shared.Helpers
{
    public interface ILocationHelper
    {
        public bool IsTracking { get; set; }

        Task<Location> GetLocation();

        Task<Location> GetCachedLocation();

        Task<bool> ToggleLocationTracking();
    }
}
