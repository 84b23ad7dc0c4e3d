/*
 * A tab strip control exposing bindable properties for its tabs, selected tab, highlight color,
 * text style and a change command. A tap gesture passes a tab id to the tap handler, which updates
 * each tab's IsSelected flag, stores the matching tab in SelectedTab, then runs the command.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DralaVan.Modules.Schedule.Controls;

public partial class TabView : ContentView
{
    private static Color _defaultColor = Color.FromArgb("#D7D8D9");
    /// <summary>
    /// The defaultValueCreator gives each TabView its own empty collection instead of one shared
    /// default instance.
    /// </summary>
    public static readonly BindableProperty TabsProperty = BindableProperty.Create(nameof(Tabs), typeof(ObservableCollection<TabItem>), typeof(TabView),
      null, BindingMode.TwoWay, propertyChanged:null, validateValue:null, defaultValueCreator: bindable => new ObservableCollection<TabItem>());
    public static readonly BindableProperty SelectedColorProperty = BindableProperty.Create(nameof(SelectedColor), typeof(Color), typeof(TabView),
        _defaultColor);
    public static readonly BindableProperty TextStyleProperty = BindableProperty.Create(nameof(TextStyle), typeof(Style), typeof(TabView), default(Style));
    public static readonly BindableProperty SelectedTabProperty = BindableProperty.Create(nameof(SelectedTab), typeof(TabItem), typeof(TabView), default(TabItem), BindingMode.TwoWay);
    public static readonly BindableProperty OnSelectedTabChangedProperty = BindableProperty.Create(nameof(OnSelectedTabChanged), typeof(ICommand), typeof(TabView), default(ICommand), BindingMode.TwoWay);

    public ICommand OnSelectedTabChanged
    {
        get => (ICommand)GetValue(OnSelectedTabChangedProperty);
        set => SetValue(OnSelectedTabChangedProperty, value);
    }

    public ObservableCollection<TabItem> Tabs
    {
        get => (ObservableCollection<TabItem>)GetValue(TabsProperty);
        set => SetValue(TabsProperty, value);
    }
    public Color SelectedColor
    {
        get => (Color)GetValue(SelectedColorProperty);
        set => SetValue(SelectedColorProperty, value);
    }
    public Style TextStyle
    {
        get => (Style)GetValue(TextStyleProperty);
        set => SetValue(TextStyleProperty, value);
    }
    public TabItem SelectedTab
    {
        get => (TabItem)GetValue(SelectedTabProperty);
        set => SetValue(SelectedTabProperty, value);
    }
    void OnSelectTabTap(object sender, EventArgs e)
    {
        // The tap parameter holds the tab id as an object; a null or empty value leaves the
        // selection unchanged and skips the command.
        var strtabId = ((e as TappedEventArgs).Parameter)?.ToString();
        if (string.IsNullOrEmpty(strtabId))
            return;
        foreach (var item in Tabs)
        {
            // With ids 1, 2 and 3 and parameter "2", tab 2 is selected and the others are cleared.
            // If no id matches, every tab is cleared but SelectedTab keeps its old value. A
            // non-numeric id throws FormatException.
            if (item.TabId == int.Parse(strtabId))
            {
                item.IsSelected = true;
                SelectedTab = item;
            }
            else
            {
                item.IsSelected = false;
            }
        }
        // This runs after the loop, so SelectedTab is already updated; the command gets null and
        // runs even when no tab matched.
        OnSelectedTabChanged?.Execute(null);
    }
    public TabView()
	{
		InitializeComponent();
    }
}
