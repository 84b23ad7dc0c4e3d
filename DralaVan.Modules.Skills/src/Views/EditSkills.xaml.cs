/*
 * Builds the skill-editing page in code: a header with back, add, title and save controls, a
 * search entry, a select-all and delete bar, and a scrolling skills list bound to the binding
 * context.
 */
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Skills.Extensions;
using DralaVan.Shared.Behaviors;

namespace DralaVan.Modules.Skills.Views;

public partial class EditSkills : ContentPage
{
    private EditSkills vwEditSkills;
    private ColumnDefinition leftOption1, leftOption2, title, rightOption, leftEnd, rightEnd;
    private Grid gridHeader, gridSelection;
    private StackLayout slBack, slAdd;
    private Label lblTitle, lblSave;
    private DralaVan.Shared.Controls.SearchEntry SearchEntry;

    /// <summary>
    /// The Resource helper returns null when no current application exists or the key is missing,
    /// so the "as" casts that use it leave styles and colors unset.
    /// </summary>
    private void InitializeComponent()
    {
        static object Resource(string key)
        {
            object value = null;
            Application.Current?.Resources.TryGetValue(key, out value);
            return value;
        }

        static object Translate(string text) =>
            ((IMarkupExtension)new TranslateResourceExtension { Text = text }).ProvideValue(null);

        static object ImageFrom(string name) =>
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name);

        vwEditSkills = this;
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var root = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };

        var header = new StackLayout
        {
            AutomationId = "slEditSkillsHeader",
            BackgroundColor = Resource("White") as Color,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical
        };

        leftOption1 = new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) };
        leftOption2 = new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) };
        title = new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) };
        rightOption = new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) };
        gridHeader = new Grid
        {
            Margin = new Thickness(0, 0, 5, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            ColumnDefinitions = { leftOption1, leftOption2, title, rightOption },
            RowDefinitions = { new RowDefinition { Height = new GridLength(48) } }
        };

        slBack = new StackLayout
        {
            Padding = new Thickness(25, 5, 5, 5),
            AutomationId = "slBack",
            HorizontalOptions = LayoutOptions.Start,
            IsVisible = true,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(slBack, 0);
        Grid.SetColumn(slBack, 0);
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GoBackCommand"));
        slBack.GestureRecognizers.Add(backTap);
        var backImage = new SvgCachedImage
        {
            Aspect = Aspect.AspectFit,
            AutomationId = "btnBack",
            HeightRequest = 15,
            WidthRequest = 9
        };
        backImage.SetValue(CachedImage.SourceProperty, ImageFrom("chevron_left"));
        slBack.Children.Add(backImage);
        gridHeader.Children.Add(slBack);

        slAdd = new StackLayout
        {
            Padding = new Thickness(10, 5, 5, 5),
            AutomationId = "slAdd",
            HorizontalOptions = LayoutOptions.Start,
            IsVisible = true,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(slAdd, 0);
        Grid.SetColumn(slAdd, 1);
        var addImage = new SvgCachedImage
        {
            WidthRequest = 25,
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start
        };
        addImage.SetValue(CachedImage.SourceProperty, ImageFrom("add_line"));
        var addTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        addTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddSkillsTappedCommand", source: this));
        addTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        addImage.GestureRecognizers.Add(addTap);
        addImage.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("."),
            Value = "True",
            Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
        });
        slAdd.Children.Add(addImage);
        gridHeader.Children.Add(slAdd);

        lblTitle = new Label
        {
            AutomationId = "lblTitle",
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.TailTruncation,
            Style = Resource("H4") as Style,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetRow(lblTitle, 0);
        Grid.SetColumn(lblTitle, 2);
        lblTitle.SetValue(Label.TextProperty, Translate("EditSkills"));
        gridHeader.Children.Add(lblTitle);

        lblSave = new Label
        {
            Padding = new Thickness(0, 0, 10, 0),
            AutomationId = "lblSave",
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.End,
            Style = Resource("Body_Regular_Gray300") as Style,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(lblSave, 3);
        lblSave.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsSaveEnabled"));
        lblSave.SetValue(Label.TextProperty, Translate("Save"));
        var saveTap = new TapGestureRecognizer();
        saveTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SaveSkillsTappedCommand"));
        lblSave.GestureRecognizers.Add(saveTap);
        lblSave.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsSaveEnabled"),
            Value = "true",
            Setters = { new Setter { Property = Label.TextColorProperty, Value = Resource("info-default") } }
        });
        lblSave.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsSaveEnabled"),
            Value = "false",
            Setters = { new Setter { Property = Label.TextColorProperty, Value = Resource("fg-disabled") } }
        });
        gridHeader.Children.Add(lblSave);

        header.Children.Add(gridHeader);
        header.Children.Add(new BoxView { Style = Resource("Gray_Separator") as Style });
        root.Children.Add(header);

        var searchPanel = new StackLayout
        {
            Padding = new Thickness(15, 0, 0, 0),
            BackgroundColor = Resource("White") as Color
        };
        SearchEntry = new DralaVan.Shared.Controls.SearchEntry
        {
            Margin = new Thickness(0),
            AutomationId = "searchEntry",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = Resource("Entry_Regular") as Style,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SearchEntry.SetValue(Entry.PlaceholderProperty, Translate("SearchSkill"));
        SearchEntry.SetBinding(Entry.TextProperty, new Binding("SearchText"));
        var textChangedBehavior = new EventToCommandBehavior
        {
            Converter = (IValueConverter)Resource("TextChangedConverter")
        };
        textChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("SearchTextChangedCommand"));
        textChangedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
        SearchEntry.Behaviors.Add(textChangedBehavior);
        searchPanel.Children.Add(SearchEntry);
        root.Children.Add(searchPanel);

        var selectionPanel = new StackLayout
        {
            AutomationId = "slSkillsSelection",
            BackgroundColor = Resource("Gray100") as Color,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical
        };
        leftEnd = new ColumnDefinition { Width = new GridLength(90, GridUnitType.Star) };
        rightEnd = new ColumnDefinition { Width = new GridLength(10, GridUnitType.Star) };
        gridSelection = new Grid
        {
            Margin = new Thickness(0, 0, 5, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            ColumnDefinitions = { leftEnd, rightEnd },
            RowDefinitions = { new RowDefinition { Height = GridLength.Auto } }
        };

        var selectAllPanel = new StackLayout
        {
            Padding = new Thickness(20, 10, 20, 10),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10
        };
        Grid.SetRow(selectAllPanel, 0);
        Grid.SetColumn(selectAllPanel, 0);
        var selectAllTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        selectAllTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectAllTappedCommand", source: this));
        selectAllTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        selectAllPanel.GestureRecognizers.Add(selectAllTap);
        var selectAllImage = new SvgCachedImage
        {
            HeightRequest = 20,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 20
        };
        selectAllImage.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsSelectAll"),
            Value = "True",
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = ImageFrom("checkbox_checked") } }
        });
        selectAllImage.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsSelectAll"),
            Value = "False",
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = ImageFrom("checkbox_indeterminate") } }
        });
        selectAllImage.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsSelectAll"),
            Value = "Empty",
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = ImageFrom("checkbox_unchecked") } }
        });
        selectAllPanel.Children.Add(selectAllImage);
        var selectedCountLabel = new Label
        {
            AutomationId = "Type",
            HorizontalOptions = LayoutOptions.Start,
            Style = Resource("Body_Regular") as Style,
            VerticalOptions = LayoutOptions.Start
        };
        selectedCountLabel.SetBinding(Label.TextProperty, new Binding("SelectedSkillsCount", stringFormat: "Selected ({0})"));
        selectAllPanel.Children.Add(selectedCountLabel);
        gridSelection.Children.Add(selectAllPanel);

        var deletePanel = new StackLayout
        {
            Padding = new Thickness(10, 10),
            Orientation = StackOrientation.Horizontal,
            Spacing = 10
        };
        Grid.SetRow(deletePanel, 0);
        Grid.SetColumn(deletePanel, 1);
        var deleteImage = new SvgCachedImage
        {
            WidthRequest = 25,
            HeightRequest = 25,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Start
        };
        deleteImage.SetValue(CachedImage.SourceProperty, ImageFrom("delete_bin_line"));
        var deleteTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteSkillsTappedCommand", source: this));
        deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        deleteImage.GestureRecognizers.Add(deleteTap);
        deleteImage.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("."),
            Value = "True",
            Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
        });
        deleteImage.Transformations.Add(new TintTransformation { EnableSolidColor = true, HexColor = "#931015" });
        deletePanel.Children.Add(deleteImage);
        gridSelection.Children.Add(deletePanel);

        selectionPanel.Children.Add(gridSelection);
        root.Children.Add(selectionPanel);

        var skillsPanel = new StackLayout
        {
            AutomationId = "slEditSkills",
            BackgroundColor = Resource("White") as Color,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        var scrollView = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };
        var skillsList = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = Resource("White") as Color,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Start,
            IsVisible = true
        };
        skillsList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PersonSkills"));
        BindableLayout.SetItemTemplate(skillsList, CreateSkillItemTemplate());
        scrollView.Content = skillsList;
        skillsPanel.Children.Add(scrollView);
        root.Children.Add(skillsPanel);

        Content = root;
    }
}
