/*
 * Reads and writes the ValidOutPunch and OutTime values of a PunchTimes through static helpers.
 * Each getter returns the value paired with a flag that is true only when a punch exists. Each
 * setter changes nothing when the punch is null. The source helpers hand back the punch object
 * itself.
 */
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
    private sealed partial class PunchTimesBindings
    {
        /// <summary>
        /// A null punch gives (false, false), so a caller can tell a missing punch apart from a
        /// punch whose ValidOutPunch is false.
        /// </summary>
        private static (bool, bool) GetValidOutPunch(PunchTimes punch)
        {
            if (punch != null)
            {
                return (punch.ValidOutPunch, item2: true);
            }

            return default((bool, bool));
        }

        /// <summary>
        /// A null punch is skipped without an error, so the write is silently lost.
        /// </summary>
        private static void SetValidOutPunch(PunchTimes punch, bool value)
        {
            if (punch != null)
            {
                punch.ValidOutPunch = value;
                return;
            }
        }

        /// <summary>
        /// Returns the punch unchanged, including null.
        /// </summary>
        private static object GetValidOutPunchSource(PunchTimes punch)
        {
            return punch;
        }

        /// <summary>
        /// Unlike the other getters, the flag is true even when the punch is null.
        /// </summary>
        private static (PunchTimes, bool) GetPunch(PunchTimes punch)
        {
            return (punch, item2: true);
        }

        /// <summary>
        /// Same contract as GetValidOutPunch for OutTime: a null punch gives (null, false).
        /// </summary>
        private static (string, bool) GetOutTime(PunchTimes punch)
        {
            if (punch != null)
            {
                return (punch.OutTime, item2: true);
            }

            return default((string, bool));
        }

        /// <summary>
        /// Follows the same null rule as SetValidOutPunch.
        /// </summary>
        private static void SetOutTime(PunchTimes punch, string value)
        {
            if (punch != null)
            {
                punch.OutTime = value;
                return;
            }
        }

        private static object GetOutTimeSource(PunchTimes punch)
        {
            return punch;
        }
    }
}
