/*
 * Binds the recognition detail page to its view model, builds the comment list's item template in
 * code, and reloads the view model on each navigation to the page unless the view model's flag
 * says to skip it.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Recognition.Views.Controls;

namespace DralaVan.Modules.Recognition.Views;

public partial class RecognitionDetailView : ContentPage
{
    private readonly ViewModels.RecognitionDetailViewModel _vm;

    public RecognitionDetailView(ViewModels.RecognitionDetailViewModel recognitionDetailViewModel)
    {
        InitializeComponent();
        BindingContext = _vm = recognitionDetailViewModel;
        lvComments.ItemTemplate = CreateCommentTemplate();
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        if (!_vm.DoNotRefreshOnBackNavigation)
            await _vm.OnNavigatedTo();
    }

    private static DataTemplate CreateCommentTemplate()
    {
        return new DataTemplate(() =>
        {
            CommentControl commentControl = new CommentControl();
            // Binding to "." hands each whole list item to the control.
            commentControl.SetBinding(CommentControl.CommentObjectProperty, new Binding("."));
            return commentControl;
        });
    }
}
