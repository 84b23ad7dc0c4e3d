using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Modules.TimeCard.ViewModel;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.ZallariaClient.Models.Breaks;
using DralaVan.Resources.Content;
using DralaVan.Services.Common;
using DralaVan.Services.Settings;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Toast;
using DralaVan.UserExceptions;
using DralaVan.Utilities;
using DralaVan.ViewModels.Timecard;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageTimeCardDetails : ContentPage
{
    private sealed partial class dd
    {
        /// <summary>
        /// Reads ValidOutPunch with a flag saying whether a value was read. A null punch gives
        /// (false, false), so the second item, not the first, tells a real false apart from a
        /// missing punch.
        /// </summary>
        private static (bool, bool) byo(PunchTimes b)
        {
            PunchTimes punch = b;
            if (b != null)
            {
                return (punch.ValidOutPunch, item2: true);
            }

            return default((bool, bool));
        }

        /// <summary>
        /// Writes ValidOutPunch only when the punch exists; a null punch silently drops the value.
        /// </summary>
        private static void byp(PunchTimes b, bool c)
        {
            PunchTimes punch = b;
            if (b != null)
            {
                punch.ValidOutPunch = c;
                return;
            }
        }

        private static object byq(PunchTimes b)
        {
            return b;
        }

        /// <summary>
        /// Always flags success, even for a null punch, so callers must check the first item
        /// themselves.
        /// </summary>
        private static (PunchTimes, bool) byr(PunchTimes b)
        {
            return (b, item2: true);
        }

        /// <summary>
        /// Same contract as byo for OutTime: a null punch gives (null, false).
        /// </summary>
        private static (string, bool) bys(PunchTimes b)
        {
            PunchTimes punch = b;
            if (b != null)
            {
                return (punch.OutTime, item2: true);
            }

            return default((string, bool));
        }

        /// <summary>
        /// Null punch drops the assigned OutTime without error.
        /// </summary>
        private static void byt(PunchTimes b, string c)
        {
            PunchTimes punch = b;
            if (b != null)
            {
                punch.OutTime = c;
                return;
            }
        }

        private static object byu(PunchTimes b)
        {
            return b;
        }
    }
}
