using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

/// <summary>A post's attachment (image or PDF) downloaded and shown, with a way to share it.</summary>
public partial class PreviewImageOrPdfFile : ContentPage
{
    readonly PreviewImageOrPdfFileViewModel _vm;

    public PreviewImageOrPdfFile(PreviewImageOrPdfFileViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        _vm.Initialize();
    }
}
