namespace DralaVan.Modules.ManageEmployees.Views;

using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Models.TimeOff;

[XamlFilePath("Views/ManageEmployeeTimeOff.xaml")]
public partial class ManageEmployeeTimeOff : ContentView
{
    // We will refresh in the expected amount of time that we need to request all data back from the API. This should only prevent
    // users that have no connection.
    private const int RefreshTimeoutSeconds = 2;

    private double startY;
    private double translationStart;

    public void SetupPanGestures()
    {
    }

    private async Task SwipeToDismiss(double? pullUpValue = null)
    {
    }

    private static DataTemplate CreateTimeOffRequestTemplate()
    {
        // The factory runs once per row, so each request gets its own labels and tap gesture
        // rather than sharing instances.
        return new DataTemplate(() =>
        {
            var whenSubmittedLabel = new Label();
            // Binding paths use nameof so renaming a ManageTimeOffRequest property breaks the
            // build instead of silently blanking the label.
            whenSubmittedLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffRequest.WhenSubmitted));

            var hoursTakenLabel = new Label();
            hoursTakenLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffRequest.HoursTakenFormatted));

            var benefitCodeLabel = new Label();
            benefitCodeLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffRequest.BenefitCode));

            var timeOffDateLabel = new Label();
            timeOffDateLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffRequest.TimeOffDateFormatted));

            var statusLabel = new Label();
            statusLabel.SetBinding(Label.TextProperty, nameof(ManageTimeOffRequest.StatusFormatted));

            // Child order here is the top-to-bottom display order.
            var layout = new VerticalStackLayout
            {
                Children =
                {
                    whenSubmittedLabel,
                    hoursTakenLabel,
                    benefitCodeLabel,
                    timeOffDateLabel,
                    statusLabel
                }
            };

            var tapGesture = new TapGestureRecognizer();
            // The row's BindingContext is the request, so the command is looked up on the enclosing
            // ManageEmployeeTimeOff's BindingContext.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
                "BindingContext.ShowDetailsCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ManageEmployeeTimeOff))));
            // The "." path binds the whole row item, so a tap hands the tapped
            // ManageTimeOffRequest itself as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            layout.GestureRecognizers.Add(tapGesture);

            return layout;
        });
    }
}
