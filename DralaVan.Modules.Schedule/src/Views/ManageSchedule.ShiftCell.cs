/*
 * Builds, in code, the list row for each schedule entry on this page: a date column on the left,
 * and on the right either a coloured shift card or a "no shifts or events" line, all bound to the
 * row's item. CreateShiftCell assembles the view tree. CreateCurrentDateTrigger supplies the
 * highlight for the two date labels. FindStaticResource resolves every style, colour and
 * converter, looking first in the page's own resources and then in the application's. Tapping
 * anywhere in a row sends that row's item to a command on vwManageSchedule's binding context.
 */
using FFImageLoading.Svg.Forms;
using DralaVan.Modules.Schedule.Extensions;
using DralaVan.Shared.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    public partial class ManageSchedule : ContentPage
    {
        /// <summary>
        /// Each call builds a fresh ViewCell and a fresh control tree, so no two rows share
        /// controls or bindings.
        /// </summary>
        private object CreateShiftCell()
        {
            var cell = new ViewCell();
            var cellLayout = new StackLayout();

            var tapGesture = new TapGestureRecognizer();
            // The row's own binding context is the item, not the page model, so the command is
            // looked up through vwManageSchedule's BindingContext instead. The parameter binding
            // "." passes the whole item, so the command receives the tapped entry.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.InvokeEditShiftActionCommand", source: vwManageSchedule));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            cellLayout.GestureRecognizers.Add(tapGesture);

            var dateSeparator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = (Color)FindStaticResource("Gray200")
            };
            // The separator and the date column at dateLayout bind the same IsListDateVisible
            // flag, so the line and the date always appear or hide together.
            dateSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsListDateVisible"));
            cellLayout.Children.Add(dateSeparator);

            // The first column is fixed at 44 units for the date and the second takes the
            // remaining width. Both parts sit in the single auto-height row.
            var rowGrid = new Grid { Padding = new Thickness(16, 8) };
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(44) });
            rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            rowGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var dateLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0
            };
            Grid.SetColumn(dateLayout, 0);
            Grid.SetRow(dateLayout, 0);
            dateLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsListDateVisible"));

            var dayNameLabel = new Label
            {
                TextTransform = TextTransform.Uppercase,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)FindStaticResource("Body_Regular"),
                TextColor = (Color)FindStaticResource("Gray400")
            };
            // The format string includes the space after the colon, so the result has a leading
            // space. For a Monday it gives " Mon", which TextTransform shows as " MON".
            dayNameLabel.SetBinding(Label.TextProperty, new Binding("StartAt", stringFormat: "{0: ddd}"));
            // Each date label gets its own trigger instance from a separate call rather than one
            // shared object.
            dayNameLabel.Triggers.Add(CreateCurrentDateTrigger());
            dateLayout.Children.Add(dayNameLabel);

            var dayNumberLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)FindStaticResource("H2")
            };
            dayNumberLabel.SetBinding(Label.TextProperty, new Binding("StartAt.Day"));
            dayNumberLabel.Triggers.Add(CreateCurrentDateTrigger());
            dateLayout.Children.Add(dayNumberLabel);

            rowGrid.Children.Add(dateLayout);

            var contentLayout = new StackLayout();
            Grid.SetColumn(contentLayout, 1);
            Grid.SetRow(contentLayout, 0);

            var shiftCard = new StackLayout { BackgroundColor = Color.White };
            // The card appears only when LocationName passes InverseIsNullOrEmptyToBoolConverter.
            // The placeholder at emptyDayLayout binds the same LocationName through
            // IsNullOrEmptyToBoolConverter, so together they decide whether the row shows a card
            // or the no-shifts text.
            shiftCard.SetBinding(VisualElement.IsVisibleProperty, new Binding("LocationName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));

            var cardGrid = new Grid();
            cardGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            // Column 0 is a 4-unit colour strip, column 1 holds the details, and column 3 holds
            // the notes icon.
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4) });
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var shiftColor = new BoxView { AutomationId = "bvShiftColor" };
            // The solid strip shows for published items. The striped grid below binds the same
            // flag through InverseBoolConverter and has no column set, so it takes column 0 and
            // row 0, the same cell as the strip.
            shiftColor.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPublished"));
            shiftColor.SetBinding(BoxView.ColorProperty, new Binding("Color"));
            Grid.SetColumn(shiftColor, 0);
            Grid.SetRow(shiftColor, 0);
            cardGrid.Children.Add(shiftColor);

            var unpublishedGrid = new Grid { HeightRequest = 1 };
            unpublishedGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPublished", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));

            var stripesImage = new SvgCachedImage
            {
                IsVisible = true,
                AutomationId = "AcknowledgementStatusIcon",
                Aspect = Aspect.AspectFill
            };
            // The stripes SVG is drawn over a background bound to the item's Color, so an
            // unpublished entry keeps its colour under a striped pattern.
            stripesImage.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color"));
            // The markup extension is invoked directly with a null service provider because no
            // XAML parser runs here; the result is cast to ImageSource.
            stripesImage.Source = (ImageSource)new ImageResourceExtension { Source = "card_stripes.svg" }.ProvideValue(null);
            unpublishedGrid.Children.Add(stripesImage);
            cardGrid.Children.Add(unpublishedGrid);

            var detailsLayout = new StackLayout
            {
                Padding = new Thickness(8),
                Spacing = 4
            };
            Grid.SetColumn(detailsLayout, 1);
            Grid.SetRow(detailsLayout, 0);

            var durationLabel = new Label
            {
                Style = (Style)FindStaticResource("H5"),
                AutomationId = "lblShiftDuration"
            };
            durationLabel.SetBinding(Label.TextProperty, new Binding("ShiftDuration"));
            detailsLayout.Children.Add(durationLabel);

            var titleLabel = new Label
            {
                AutomationId = "lblShiftTitle",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
            // The title label is collapsed when Title passes the inverse null-or-empty converter
            // as false, so an empty title leaves no blank line in the spaced details stack.
            titleLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
            detailsLayout.Children.Add(titleLabel);

            var locationLabel = new Label
            {
                AutomationId = "lblLocationName",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            locationLabel.SetBinding(Label.TextProperty, new Binding("LocationName"));
            detailsLayout.Children.Add(locationLabel);

            var departmentLabel = new Label
            {
                AutomationId = "lblDepartmentName",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            departmentLabel.SetBinding(Label.TextProperty, new Binding("DepartmentName"));
            detailsLayout.Children.Add(departmentLabel);

            var positionLabel = new Label
            {
                AutomationId = "lblPositionName",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            positionLabel.SetBinding(Label.TextProperty, new Binding("PositionName"));
            detailsLayout.Children.Add(positionLabel);

            var workSiteLabel = new Label
            {
                AutomationId = "lblWorkSiteName",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            workSiteLabel.SetBinding(Label.TextProperty, new Binding("WorkSiteName"));
            // The work site follows the same rule as the title: it is hidden rather than shown
            // blank.
            workSiteLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("WorkSiteName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
            detailsLayout.Children.Add(workSiteLabel);

            var laborCodesLayout = new StackLayout();
            // Visibility and items both come from LaborCodes. BindableLayout creates one child per
            // entry, and the DataTemplate calls CreateLaborCodeView for each one.
            laborCodesLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LaborCodes", converter: (IValueConverter)FindStaticResource("InverseIsEmptyListToBoolConverter")));
            laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("LaborCodes"));
            BindableLayout.SetItemTemplate(laborCodesLayout, new DataTemplate(CreateLaborCodeView));
            detailsLayout.Children.Add(laborCodesLayout);

            var activityTypeFrame = new Frame
            {
                HorizontalOptions = LayoutOptions.Start,
                Padding = new Thickness(4, 0, 4, 2),
                CornerRadius = 1f,
                HasShadow = false
            };
            // The badge colour comes from ActivityTypeColor, but its visibility depends only on
            // ActivityTypeName being non-empty.
            activityTypeFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("ActivityTypeColor"));
            activityTypeFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("ActivityTypeName", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));

            var activityTypeLabel = new Label
            {
                TextColor = Color.White,
                Style = (Style)FindStaticResource("Body_Regular")
            };
            activityTypeLabel.SetBinding(Label.TextProperty, new Binding("ActivityTypeName"));
            activityTypeFrame.Content = activityTypeLabel;
            detailsLayout.Children.Add(activityTypeFrame);

            cardGrid.Children.Add(detailsLayout);

            var notesIcon = new SvgCachedImage
            {
                AutomationId = "NotesIcon",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 8, 16, 0),
                WidthRequest = 18,
                HeightRequest = 18
            };
            Grid.SetRow(notesIcon, 0);
            // Column 3 is auto-sized. The 16-unit right margin and 8-unit top margin keep the
            // 18×18 icon clear of the card's edge.
            Grid.SetColumn(notesIcon, 3);
            // The icon is shown only when Notes passes the inverse null-or-empty converter; the
            // note text itself is not displayed in the row.
            notesIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("Notes", converter: (IValueConverter)FindStaticResource("InverseIsNullOrEmptyToBoolConverter")));
            notesIcon.Source = (ImageSource)new ImageResourceExtension { Source = "note.svg" }.ProvideValue(null);
            cardGrid.Children.Add(notesIcon);

            shiftCard.Children.Add(cardGrid);
            contentLayout.Children.Add(shiftCard);

            var emptyDayLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(20, 0, 0, 0)
            };
            emptyDayLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("LocationName", converter: (IValueConverter)FindStaticResource("IsNullOrEmptyToBoolConverter")));

            var emptyDayLabel = new Label
            {
                Text = (string)new TranslateResourceExtension { Text = "NoShiftsOrEvents" }.ProvideValue(null),
                Style = (Style)FindStaticResource("Body_Regular"),
                TextColor = (Color)FindStaticResource("Gray400")
            };
            emptyDayLayout.Children.Add(emptyDayLabel);
            contentLayout.Children.Add(emptyDayLayout);

            rowGrid.Children.Add(contentLayout);
            cellLayout.Children.Add(rowGrid);

            // The full tree is attached as the cell's view.
            cell.View = cellLayout;
            return cell;
        }

        private DataTrigger CreateCurrentDateTrigger()
        {
            // The trigger compares the row's IsCurrentDate binding against the string "true". When
            // they match, the label's text colour switches to Blue400, and it reverts to the
            // label's own colour otherwise.
            var trigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsCurrentDate"),
                Value = "true"
            };
            trigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = FindStaticResource("Blue400")
            });
            return trigger;
        }

        private object FindStaticResource(string key)
        {
            // Resources is checked for null before TryGetValue, so a page without its own
            // dictionary goes straight to the application lookup.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The application dictionary is read with its indexer, and a missing key is not caught
            // here. If Application.Current is null, the method returns null, and callers that cast
            // the result to Color cannot accept that.
            return Application.Current?.Resources[key];
        }
    }
}
