/*
 * Adds a private, sealed Group class nested in the TimeCardDetails page, which holds no data and
 * has only an empty constructor.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;
using DralaVan.Shared.Navigation;
using DralaVan.Shared.Tenants;
using DralaVan.Shared.Tenants.Abstractions;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    private sealed class Group
    {
        /// <summary>
        /// Takes no arguments and sets nothing, so every Group instance carries no state.
        /// </summary>
        public Group()
        {
        }
    }
}
