/*
 * Constructs the time card view and builds its markup-defined layout when created, since the
 * constructor only calls InitializeComponent.
 */
using Microsoft.Maui;
using DralaVan.Shared;
using DralaVan.Shared.Measurements;
using DralaVan.Shared.Resources.Translations;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Controls.Buttons;
using DralaVan.Shared.Controls.ListViews;
using DralaVan.Shared.Controls.Tools.Validation;
using DralaVan.Shared.Storage;
using Microsoft.Maui.Controls.Compatibility;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    public ManageEmployeeTimeCard()
    {
        // Must run before any named markup elements are touched, because it creates them and
        // assigns their fields.
        InitializeComponent();
    }
}
