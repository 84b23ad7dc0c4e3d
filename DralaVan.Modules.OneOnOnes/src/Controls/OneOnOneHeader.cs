using System.Windows.Input;

namespace DralaVan.Modules.OneOnOnes.Controls;

/// <summary>
/// The 1-on-1 list's header: a back icon, the page title and up to two right icons (with an
/// indicator dot), each shown when its Has* flag is set and running its *Tapped command.
/// </summary>
public class OneOnOneHeader : ContentView
{
    public static readonly BindableProperty PageTitleProperty = BindableProperty.Create(nameof(PageTitle), typeof(string), typeof(OneOnOneHeader));
    public static readonly BindableProperty LeftIconTappedProperty = BindableProperty.Create(nameof(LeftIconTapped), typeof(ICommand), typeof(OneOnOneHeader));
    public static readonly BindableProperty LeftIconSourceProperty = BindableProperty.Create(nameof(LeftIconSource), typeof(string), typeof(OneOnOneHeader));
    public static readonly BindableProperty HasLeftIconProperty = BindableProperty.Create(nameof(HasLeftIcon), typeof(bool), typeof(OneOnOneHeader));
    public static readonly BindableProperty FirstRightIconTappedProperty = BindableProperty.Create(nameof(FirstRightIconTapped), typeof(ICommand), typeof(OneOnOneHeader));
    public static readonly BindableProperty FirstRightIconSourceProperty = BindableProperty.Create(nameof(FirstRightIconSource), typeof(string), typeof(OneOnOneHeader));
    public static readonly BindableProperty HasFirstRightIconProperty = BindableProperty.Create(nameof(HasFirstRightIcon), typeof(bool), typeof(OneOnOneHeader));
    public static readonly BindableProperty SecondRightIconTappedProperty = BindableProperty.Create(nameof(SecondRightIconTapped), typeof(ICommand), typeof(OneOnOneHeader));
    public static readonly BindableProperty SecondRightIconSourceProperty = BindableProperty.Create(nameof(SecondRightIconSource), typeof(string), typeof(OneOnOneHeader));
    public static readonly BindableProperty HasSecondRightIconProperty = BindableProperty.Create(nameof(HasSecondRightIcon), typeof(bool), typeof(OneOnOneHeader));
    public static readonly BindableProperty HasIndicatorIconProperty = BindableProperty.Create(nameof(HasIndicatorIcon), typeof(bool), typeof(OneOnOneHeader));
    public static readonly BindableProperty IndicatorIconSourceProperty = BindableProperty.Create(nameof(IndicatorIconSource), typeof(string), typeof(OneOnOneHeader));

    public string PageTitle { get => (string)GetValue(PageTitleProperty); set => SetValue(PageTitleProperty, value); }
    public ICommand LeftIconTapped { get => (ICommand)GetValue(LeftIconTappedProperty); set => SetValue(LeftIconTappedProperty, value); }
    public string LeftIconSource { get => (string)GetValue(LeftIconSourceProperty); set => SetValue(LeftIconSourceProperty, value); }
    public bool HasLeftIcon { get => (bool)GetValue(HasLeftIconProperty); set => SetValue(HasLeftIconProperty, value); }
    public ICommand FirstRightIconTapped { get => (ICommand)GetValue(FirstRightIconTappedProperty); set => SetValue(FirstRightIconTappedProperty, value); }
    public string FirstRightIconSource { get => (string)GetValue(FirstRightIconSourceProperty); set => SetValue(FirstRightIconSourceProperty, value); }
    public bool HasFirstRightIcon { get => (bool)GetValue(HasFirstRightIconProperty); set => SetValue(HasFirstRightIconProperty, value); }
    public ICommand SecondRightIconTapped { get => (ICommand)GetValue(SecondRightIconTappedProperty); set => SetValue(SecondRightIconTappedProperty, value); }
    public string SecondRightIconSource { get => (string)GetValue(SecondRightIconSourceProperty); set => SetValue(SecondRightIconSourceProperty, value); }
    public bool HasSecondRightIcon { get => (bool)GetValue(HasSecondRightIconProperty); set => SetValue(HasSecondRightIconProperty, value); }
    public bool HasIndicatorIcon { get => (bool)GetValue(HasIndicatorIconProperty); set => SetValue(HasIndicatorIconProperty, value); }
    public string IndicatorIconSource { get => (string)GetValue(IndicatorIconSourceProperty); set => SetValue(IndicatorIconSourceProperty, value); }

    public OneOnOneHeader()
    {
        var grid = new Grid
        {
            Padding = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto) }
        };
        grid.Add(Icon(LeftIconSourceProperty, HasLeftIconProperty, LeftIconTappedProperty), 0);
        var title = new Label { HorizontalTextAlignment = TextAlignment.Center, FontSize = 18 };
        title.SetBinding(Label.TextProperty, new Binding(nameof(PageTitle), source: this));
        grid.Add(title, 1);
        var second = new Grid { Children = { Icon(SecondRightIconSourceProperty, HasSecondRightIconProperty, SecondRightIconTappedProperty) } };
        var indicator = new Image { WidthRequest = 6, HeightRequest = 6, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start };
        indicator.SetBinding(Image.SourceProperty, new Binding(nameof(IndicatorIconSource), source: this));
        indicator.SetBinding(IsVisibleProperty, new Binding(nameof(HasIndicatorIcon), source: this));
        second.Children.Add(indicator);
        grid.Add(second, 2);
        grid.Add(Icon(FirstRightIconSourceProperty, HasFirstRightIconProperty, FirstRightIconTappedProperty), 3);
        Content = grid;
    }

    private Image Icon(BindableProperty source, BindableProperty isVisible, BindableProperty command)
    {
        var image = new Image { WidthRequest = 24, HeightRequest = 24 };
        image.SetBinding(Image.SourceProperty, new Binding(source.PropertyName, source: this));
        image.SetBinding(IsVisibleProperty, new Binding(isVisible.PropertyName, source: this));
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(command.PropertyName, source: this));
        image.GestureRecognizers.Add(tap);
        return image;
    }
}
