/*
 * Reports whether the app runs on iOS on one of a fixed set of device model identifiers, matched
 * exactly against DeviceInfo.Model; every other platform or model gives false.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Devices;

namespace DralaVan.Shared.Helpers
{
    public static class DeviceHandlingHelper
    {
        /// <summary>
        /// Check only for ios and devices who's height is more than other devices
        /// </summary>
        /// <returns></returns>
        public static bool CollectionViewHeightCheck()
        {
            if(DeviceInfo.Platform == DevicePlatform.iOS)
            {
                List<string> listLargeHeightDevice = new List<string>();
                // Identifiers must equal the model string exactly, including case and punctuation.
                listLargeHeightDevice.Add("iPhone15,2");
                listLargeHeightDevice.Add("iPhone15,3");
                var device = DeviceInfo.Model;
                if (listLargeHeightDevice.Contains(device))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
