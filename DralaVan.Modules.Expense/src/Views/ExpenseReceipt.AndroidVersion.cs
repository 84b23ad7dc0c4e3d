using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Models;
using DralaVan.Shared.Services;
using System.Net.Http.Headers;
using DralaVan.Modules.Expense.ViewModels;
using Telerik.Maui.Controls.PdfViewer;
#if ANDROID
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using Android.Content.Res;
using DralaVan;
using Stream = System.IO.Stream;
using System.IO;
#endif

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ExpenseReceipt : ContentPage
{
    public ExpenseReceipt()
    {
        BuildLayout();

    }

    private void BuildLayout()
    {
        var invertedBoolConverter = new CommunityToolkit.Maui.Converters.InvertedBoolConverter();

        // Receipt shown as an image (not a PDF)
        var imageReceiptView = new VerticalStackLayout { Padding = 16, Spacing = 12 };
        imageReceiptView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ExpenseReceiptViewModel.IsPdf), converter: invertedBoolConverter));

        var expenseReceiptView = new VerticalStackLayout { Spacing = 8 };
        expenseReceiptView.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsExpencereceipt));
        expenseReceiptView.Children.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.SelectedReceiptName), true));
        expenseReceiptView.Children.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.Date), false));

        var expenseReceiptImage = new Image { Aspect = Aspect.AspectFit, HeightRequest = 300 };
        expenseReceiptImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ExpenseReceiptViewModel.IsPdf), converter: invertedBoolConverter));
        expenseReceiptImage.SetBinding(Image.SourceProperty, nameof(ExpenseReceiptViewModel.SelectedReceiptImage));
        expenseReceiptView.Children.Add(expenseReceiptImage);

        var newReceiptImage = new Image { Aspect = Aspect.AspectFit, HeightRequest = 300 };
        newReceiptImage.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsNewReceipt));
        newReceiptImage.SetBinding(Image.SourceProperty, nameof(ExpenseReceiptViewModel.SelectedReceiptImageUri));
        expenseReceiptView.Children.Add(newReceiptImage);
        imageReceiptView.Children.Add(expenseReceiptView);

        // Receipt already saved in the user's receipts
        var savedReceiptSection = new VerticalStackLayout { Spacing = 8 };
        savedReceiptSection.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ExpenseReceiptViewModel.IsNewReceipt), converter: invertedBoolConverter));

        var myReceiptView = new VerticalStackLayout { Spacing = 8 };
        myReceiptView.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsMyreceipt));
        myReceiptView.Children.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.SelectedReceiptName), true));
        myReceiptView.Children.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.Date), false));

        var viewImageReceiptButton = new Button { Text = "View Receipt" };
        viewImageReceiptButton.SetBinding(Button.CommandProperty, nameof(ExpenseReceiptViewModel.ViewReceiptCommand));
        myReceiptView.Children.Add(viewImageReceiptButton);
        savedReceiptSection.Children.Add(myReceiptView);

        var savedReceiptImage = new Image { Aspect = Aspect.AspectFit, HeightRequest = 300 };
        savedReceiptImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ExpenseReceiptViewModel.IsPdf), converter: invertedBoolConverter));
        savedReceiptImage.SetBinding(Image.SourceProperty, nameof(ExpenseReceiptViewModel.SelectedReceiptImage));
        savedReceiptSection.Children.Add(savedReceiptImage);
        imageReceiptView.Children.Add(savedReceiptSection);

        // Receipt shown as a PDF
        var pdfReceiptView = new Grid
        {
            Padding = 16,
            RowSpacing = 8,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        pdfReceiptView.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsPdf));
        pdfReceiptView.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.SelectedReceiptName), true), 0, 0);
        pdfReceiptView.Add(CreateBoundLabel(nameof(ExpenseReceiptViewModel.Date), false), 0, 1);

        var viewPdfReceiptButton = new Button { Text = "View Receipt" };
        viewPdfReceiptButton.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsMyreceipt));
        viewPdfReceiptButton.SetBinding(Button.CommandProperty, nameof(ExpenseReceiptViewModel.ViewReceiptCommand));
        pdfReceiptView.Add(viewPdfReceiptButton, 0, 2);

        var pdfViewer = new Telerik.Maui.Controls.RadPdfViewer();
        pdfViewer.SetBinding(Telerik.Maui.Controls.RadPdfViewer.DocumentSourceProperty, nameof(ExpenseReceiptViewModel.FileUrl));
        pdfReceiptView.Add(pdfViewer, 0, 3);

        // Actions when opened from an expense
        var actionButtons = new Grid
        {
            Padding = 16,
            ColumnSpacing = 12,
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            }
        };
        actionButtons.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsFromExpense));

        var cancelButton = new Button { Text = "Cancel" };
        cancelButton.SetBinding(Button.CommandProperty, nameof(ExpenseReceiptViewModel.CancelCommand));
        actionButtons.Add(cancelButton, 0, 0);

        var attachButton = new Button { Text = "Attach" };
        attachButton.SetBinding(Button.CommandProperty, nameof(ExpenseReceiptViewModel.AttachCommand));
        actionButtons.Add(attachButton, 1, 0);

        var successMessageLabel = new Label { Padding = 16, HorizontalTextAlignment = TextAlignment.Center };
        successMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(ExpenseReceiptViewModel.IsSubmitSuccessStatusMessageVisible));
        successMessageLabel.SetBinding(Label.TextProperty, nameof(ExpenseReceiptViewModel.SubmitSuccessMessage));

        var pageLayout = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        pageLayout.Add(new ScrollView { Content = imageReceiptView }, 0, 0);
        pageLayout.Add(pdfReceiptView, 0, 0);
        pageLayout.Add(actionButtons, 0, 1);
        pageLayout.Add(successMessageLabel, 0, 2);

        Content = pageLayout;
    }

    private static Label CreateBoundLabel(string path, bool isBold)
    {
        var label = new Label { FontAttributes = isBold ? FontAttributes.Bold : FontAttributes.None };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
