using DralaVan.Shared.ViewModels;

namespace DralaVan.Shared.Views;

/// <summary>
/// Shows a downloaded document; the route "DocumentPdf" gets documentId, documentName,
/// documentUrl and serviceClient as query values.
/// </summary>
public partial class DocumentPdf : ContentPage
{
    private readonly DocumentPdfViewModel _vm;

    public DocumentPdf(DocumentPdfViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await _vm.OnNavigatedTo();
    }
}
