/*
 * A MAUI view for one group entry, which takes its group data from a two-way bindable property so
 * the page binds the data and its XAML shows it.
 */
using FFImageLoading.Maui;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views.Controls;

public partial class AllGroupsViewControl : ContentView
{
    /// <summary>
    /// Defaults to null until a binding or setter supplies a group, so the XAML must allow an empty
    /// value.
    /// </summary>
    public static readonly BindableProperty GroupObjectProperty = BindableProperty.Create(
        nameof(GroupObject),
        typeof(GetAllGroupsResponse),
        typeof(CompanyEngagement),
        null,
        BindingMode.TwoWay);

    public AllGroupsViewControl()
    {
        InitializeComponent();
    }

    public GetAllGroupsResponse GroupObject
    {
        // The cast gives null while the property is unset.
        get => (GetAllGroupsResponse)GetValue(GroupObjectProperty);
        set => SetValue(GroupObjectProperty, value);
    }
}
