/*
 * Builds the agenda-editing page and hands its view model the item and one-on-one ids, navigation,
 * a dark-theme check and the curtain grid.
 */
namespace DralaVan.Modules.OneOnOnes.Views;

using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Shared.Resources.Localization;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EditAgendaView : ContentPage
{
    public EditAgendaView(string agendaItemId, string oneOnOneId)
    {
        // Must run before the view model is built, since it creates curtainGrid.
        this.InitializeComponent();

        // The lambda lets the view model read the current theme each time it checks.
        this.BindingContext = _vm = new EditAgendaViewModel(
            agendaItemId, oneOnOneId, this.Navigation, () => App.IsDarkTheme, this.curtainGrid);
    }

    // Two-way binding of an agenda question's published flag, used by the item template.
    internal static BindingBase CreateIsPublishedBinding()
    {
        return new Binding(nameof(McqQuestionAndNotes.IsPublished), BindingMode.TwoWay);
    }
}
