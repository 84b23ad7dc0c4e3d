/*
 * A page that shows attestation questions. Its constructor sets up the view models and calls
 * MockCoordinates when not running on a physical device. A data template gives each question a
 * label and a numeric amount entry. As the amount is typed, the question's Quantity is
 * recalculated as amount divided by PayRate, rounded to two places. Styles and colours are looked
 * up on the page first and then on the application.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;
using DralaVan.Shared.Token;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PunchPayItemAttestation : ContentPage
{
    public PunchPayItemAttestation()
    {
        InitializeComponent();
        // The same instance serves as the binding context and is kept in _viewModel for
        // code-behind use.
        BindingContext = _viewModel = new PunchPayItemAttestationViewModel();
        _ptoAccrualBalanceVm = new PunchViewModel();
        // Virtual and Unknown device types both take this branch.
        if (DeviceInfo.DeviceType != DeviceType.Physical)
            MockCoordinates();
    }

    private DataTemplate CreateAmountQuestionTemplate()
    {
        return new DataTemplate(() =>
        {
            var questionLabel = new Label
            {
                AutomationId = "lblAskQuestions",
                Style = FindPageResource("Body_Regular") as Style
            };
            questionLabel.SetBinding(Label.TextProperty, nameof(PayItemAttestationQuestion.QuestionText));

            var amountEntry = new LoginEntry
            {
                Margin = new Thickness(0),
                Keyboard = Keyboard.Numeric,
                Placeholder = "0.00"
            };
            amountEntry.SetBinding(
                Entry.TextProperty,
                new Binding(nameof(PayItemAttestationQuestion.Amount), stringFormat: "{0:#0.00}"));
            // Each view the template creates subscribes these handlers, so every question row
            // reacts on its own.
            amountEntry.TextChanged += OnAmountChanged;
            amountEntry.Unfocused += HourUnfocused;

            var amountFrame = new Frame
            {
                Padding = new Thickness(0),
                AutomationId = "frameAmount",
                BackgroundColor = FindPageResource("White") as Color,
                BorderColor = FindPageResource("Gray500") as Color,
                HasShadow = false,
                Content = amountEntry
            };

            var questionLayout = new StackLayout
            {
                AutomationId = "slAttestationQuesions",
                BackgroundColor = FindPageResource("White") as Color,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            questionLayout.Children.Add(questionLabel);
            questionLayout.Children.Add(amountFrame);
            return questionLayout;
        });
    }

    private object? FindPageResource(string key)
    {
        // Returns null when neither dictionary has the key, so the callers' as-casts leave that
        // style or colour unset.
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current?.Resources.TryGetValue(key, out var appValue) == true
            ? appValue
            : null;
    }

    private void OnAmountChanged(object? sender, TextChangedEventArgs e)
    {
        // Any exception is swallowed, which leaves Quantity unchanged rather than ending the
        // text-change event with an error.
        try
        {
            // Only questions whose AreAmountAndQuantityDifferent is true get a derived quantity.
            // Any other sender or context returns early.
            if (sender is not Entry
                {
                   BindingContext: PayItemAttestationQuestion
                   {
                       AreAmountAndQuantityDifferent: true
                   } question
                })
                return;
            var strippedAmount = question.Amount.StripFormatting();
            // Unparsable, zero or negative amounts become null.
            var amount = decimal.TryParse(strippedAmount, out var value) && value > 0
                ? value
                : (decimal?)null;
            // A null or non-positive PayRate also gives null. For example, amount 100 and rate 15
            // give 6.666…, which rounds to 6.67.
            var calculatedQunatity = question.PayRate is > 0
                ? amount / question.PayRate
                : null;
            var rounded = decimal.Round(
                calculatedQunatity != null
                    ? (decimal)calculatedQunatity
                    : 0.00M,
                2
            );
            // A null quantity is written as 0.00. Interpolation uses the current culture's decimal
            // separator.
            question.Quantity = $"{rounded}";
        }
        catch
        {
            // ignored
        }
    }
}
