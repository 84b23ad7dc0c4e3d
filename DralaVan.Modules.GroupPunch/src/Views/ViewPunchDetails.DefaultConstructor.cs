/*
 * Gives the ViewPunchDetails page a parameterless constructor that only builds its declared
 * controls.
 */
using DralaVan.Modules.Timecard.Views;
using DralaVan.SDK.Resources.Graphics;
using DralaVan.Shared.Enums;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.GroupPunch.ViewModels;
using DralaVan.Modules.GroupPunch.Models;
using DralaVan.Shared.Styles;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class ViewPunchDetails : ContentPage
{


    /// <summary>
    /// Sets no BindingContext, so any data binding must be supplied by whoever creates the page.
    /// </summary>
    public ViewPunchDetails()
    {
        InitializeComponent();
    }
}
