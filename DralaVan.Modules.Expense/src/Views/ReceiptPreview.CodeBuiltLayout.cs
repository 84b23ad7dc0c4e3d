/*
 * Builds the receipt preview page in code: an image or PDF viewer is shown depending on IsPdf, the
 * image falls back to ImageReceipt when AlbumPath is empty, and HasAmount and IsAddExpense pick
 * which button group is visible.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Extensions;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Services;
using Microsoft.Maui.Storage;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Behaviors;
using DralaVan.Modules.Expense.Extensions;

namespace DralaVan.Modules.Expense.Views;

public partial class ReceiptPreview : ContentPage
{
    private Telerik.Maui.Controls.RadPdfViewer pdfViewer;

    public ReceiptPreview()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, false);

        var rootLayout = new StackLayout() { VerticalOptions = LayoutOptions.FillAndExpand };

        // Header
        var header = new PageHeader();
        header.SetBinding(PageHeader.PageTitleProperty, "Title");
        rootLayout.Children.Add(header);

        #region Pdf amount
        var expenseAmountHeader = new Frame()
        {
            HasShadow = false,
            HeightRequest = 35,
            BackgroundColor = (Color)Application.Current.Resources["bg-canvas"]
        };

        var amountSpan = new Span() { Style = (Style)Application.Current.Resources["Body_Regular"] };
        amountSpan.SetBinding(Span.TextProperty, "AmountText", stringFormat: "${0}");

        expenseAmountHeader.Content = new Label()
        {
            Margin = new Thickness(8, 16),
            HeightRequest = 35,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            AutomationId = "lblAmount",
            Text = LocalizationResourceManager.Instance["Amount"],
            FormattedText = new FormattedString()
            {
                Spans = {
                    new Span() { Text = LocalizationResourceManager.Instance["Amount"], Style = (Style)Application.Current.Resources["H5"] },
                    new Span() { Text = " : ", Style = (Style)Application.Current.Resources["H5"] },
                    amountSpan }
            }
        };
        expenseAmountHeader.SetBinding(ContentView.IsVisibleProperty, "HasAmount");
        rootLayout.Children.Add(expenseAmountHeader);
        #endregion

        #region Receipt Preview
        var previewLayout = new StackLayout() { VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };
        var imagePreview = new Image()
        {
            Aspect = Aspect.AspectFit,
            AutomationId = "imgReceiptImage",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Triggers =
            {
                new DataTrigger (typeof(Image))
                {
                    Binding = new Binding("SelectedReceipt.AlbumPath"),
                    Value = "",
                    Setters =
                    {
                        new Setter
                        {
                            Property = Image.SourceProperty,
                            Value = new Binding("SelectedReceipt.ImageReceipt")
                        }
                    }
                }
            }
        };
        imagePreview.SetBinding(Image.SourceProperty, "SelectedReceipt.AlbumPath");

        var imageLayout = new PinchToZoomContainer() { VerticalOptions = LayoutOptions.FillAndExpand, Content = imagePreview };
        imageLayout.SetBinding(VisualElement.IsVisibleProperty, "IsPdf", converter: (IValueConverter)Application.Current.Resources["InverseBoolConverter"]);
        previewLayout.Children.Add(imageLayout);

        pdfViewer = new Telerik.Maui.Controls.RadPdfViewer()
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };

        pdfViewer.SetBinding(Telerik.Maui.Controls.RadPdfViewer.SourceProperty, "FileUrl");
        pdfViewer.SetBinding(VisualElement.IsVisibleProperty, "IsPdf");

        previewLayout.Children.Add(pdfViewer);
        rootLayout.Children.Add(previewLayout);
        #endregion

        #region buttons
        var bottomActionsLayout = new StackLayout()
        {
            Spacing = 0,
            Padding = new Thickness(0)
        };
        bottomActionsLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowBottomActions");

        var buttonLayout = new StackLayout()
        {
            VerticalOptions = LayoutOptions.End,
            AutomationId = "slGroupButtons",
            Padding = new Thickness(24),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 8
        };
        buttonLayout.SetBinding(ContentView.IsVisibleProperty, "HasAmount", converter: (IValueConverter)Application.Current.Resources["InverseBoolConverter"]);

        #region Add Expense
        var createExpenseLayout = new StackLayout()
        {
            AutomationId = "slCreateAndSaveButtons",
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 8,
            Orientation = StackOrientation.Vertical
        };

        createExpenseLayout.SetBinding(ContentView.IsVisibleProperty, "IsAddExpense", converter: (IValueConverter)Application.Current.Resources["InverseBoolConverter"]);

        var createReceiptButtonExpenseSave = new Button()
        {
            Text = LocalizationResourceManager.Instance["SaveReceipt"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["PrimaryButton"]
        };
        createReceiptButtonExpenseSave.SetBinding(Button.CommandProperty, "SaveCommand");
        createReceiptButtonExpenseSave.HorizontalOptions = LayoutOptions.FillAndExpand;
        createExpenseLayout.Children.Add(createReceiptButtonExpenseSave);

        var attachReceiptWithDetailButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["CreateExpense"],
            AutomationId = "btnCreateExpense",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        attachReceiptWithDetailButton.SetBinding(Button.CommandProperty, "CreateExpenseCommand");
        attachReceiptWithDetailButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        createExpenseLayout.Children.Add(attachReceiptWithDetailButton);
        buttonLayout.Children.Add(createExpenseLayout);
        #endregion

        #region Edit Expense
        var editExpenseLayout = new StackLayout()
        {
            AutomationId = "slCreateAndSaveButtons",
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 8,
            Orientation = StackOrientation.Vertical
        };
        editExpenseLayout.SetBinding(ContentView.IsVisibleProperty, "IsAddExpense");

        var editReceiptButtonExpenseSave = new Button()
        {
            Text = LocalizationResourceManager.Instance["AttachWithDetails"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["PrimaryButton"]
        };
        editReceiptButtonExpenseSave.SetBinding(Button.CommandProperty, "CreateExpenseCommand");
        editReceiptButtonExpenseSave.HorizontalOptions = LayoutOptions.FillAndExpand;
        editExpenseLayout.Children.Add(editReceiptButtonExpenseSave);


        var attachReceiptButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["AttachReceiptOnly"],
            AutomationId = "btnCreateExpense",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        attachReceiptButton.SetBinding(Button.CommandProperty, "SaveCommand");
        attachReceiptButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        editExpenseLayout.Children.Add(attachReceiptButton);

        buttonLayout.Children.Add(editExpenseLayout);


        var editReceiptLayout = new StackLayout()
        {
            AutomationId = "slCancelAndRetake",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 8,
            Orientation = StackOrientation.Vertical
        };


        var cancelButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["CancelLabel"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        cancelButton.SetBinding(Button.CommandProperty, "CancelCommand");
        cancelButton.HorizontalOptions = LayoutOptions.FillAndExpand;

        editReceiptLayout.Children.Add(cancelButton);

        var retakeButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["RetakePhoto"],
            AutomationId = "btnCreateExpense",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        retakeButton.SetBinding(Button.CommandProperty, "RetakeCommand");
        retakeButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        retakeButton.Triggers.Add(
            new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsGalleryImage"),
                Value = "true",
                Setters = {
                    new Setter { Property = Button.TextProperty, 
                        Value = LocalizationResourceManager.Instance["ReselectPhoto"]}
                }
            });
        retakeButton.Triggers.Add(
            new DataTrigger(typeof(Button))
            {
                Binding = new Binding("IsAddExpenseReceiptSelection"),
                Value = "true",
                Setters = {
                    new Setter { Property = Button.TextProperty,
                        Value = LocalizationResourceManager.Instance["ReselectReceipt"]}
                }
            });
        editReceiptLayout.Children.Add(retakeButton);

        buttonLayout.Children.Add(editReceiptLayout);
        bottomActionsLayout.Children.Add(buttonLayout);
        #endregion

        var amountExpenseLayout = new StackLayout()
        {
            AutomationId = "slAmountButtons",
            VerticalOptions = LayoutOptions.End,
            Padding = new Thickness(24),
            Spacing = 8
        };
        amountExpenseLayout.SetBinding(ContentView.IsVisibleProperty, "HasAmount");

        var amountLayout = new StackLayout()
        {
            Orientation = StackOrientation.Vertical,
            Spacing = 8
        };

        var useAmountButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["UseAmount"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["PrimaryButton"]
        };
        useAmountButton.SetBinding(Button.CommandProperty, "UseAmountCommand");
        useAmountButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        amountLayout.Children.Add(useAmountButton);

        var reEnterAmountExpense = new Button()
        {
            Text = LocalizationResourceManager.Instance["ReenterAmount"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        reEnterAmountExpense.SetBinding(Button.CommandProperty, "ReEnterAmountCommand");
        reEnterAmountExpense.HorizontalOptions = LayoutOptions.FillAndExpand;
        amountLayout.Children.Add(reEnterAmountExpense);
        amountExpenseLayout.Children.Add(amountLayout);

        var cancelRetakeButton = new Button()
        {
            Text = LocalizationResourceManager.Instance["CancelLabel"],
            AutomationId = "btnCreateReport",
            Padding = new Thickness(1),
            Style = (Style)Application.Current.Resources["SecondaryButton"]
        };
        cancelRetakeButton.SetBinding(Button.CommandProperty, "CancelCommand");
        cancelRetakeButton.HorizontalOptions = LayoutOptions.FillAndExpand;
        amountExpenseLayout.Children.Add(cancelRetakeButton);

        bottomActionsLayout.Children.Add(amountExpenseLayout);

        rootLayout.Children.Add(bottomActionsLayout);
        #endregion

        Content = rootLayout;

    }
}
