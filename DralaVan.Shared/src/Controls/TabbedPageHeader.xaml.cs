/*
 * A header for tabbed pages with a centered title, an optional back button and two right-hand
 * action icons whose taps run commands named ActionMainCommand and ActionAdditionalCommand from
 * the binding context. Setting ActionMain or ActionAdditional goes through OnPropertyChanged into
 * the gesture methods, which add or remove tap recognizers and load the icon image. A
 * TabbedPageHeaderSearchMessage switches the header into search mode, hiding the title and actions
 * and collapsing gDynamicCol. The clear icon or a TabbedPageHeaderSearchBarClearMessage restores
 * that layout, and typed text is trimmed and broadcast as a GroupSearchMessage.
 */
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Messages;
using System.Runtime.CompilerServices;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Controls;

public partial class TabbedPageHeader : ContentView
{
    /// <summary>
    /// Width of gDynamicCol saved before search mode sets it to zero; Clear_SearchBar writes it
    /// back.
    /// </summary>
    private GridLength newWidthBack;
    private bool _isActivity = false;
    #region "Header Visibility Methods"

    public bool IsActivity { get => _isActivity; set => _isActivity = value; }

    #region "Main Action (Right)"
    public static readonly BindableProperty ActionAdditionalProperty = BindableProperty.Create("ActionAdditional", typeof(string), typeof(TabbedPageHeader));
    public static readonly BindableProperty ActionMainProperty = BindableProperty.Create("ActionMain", typeof(string), typeof(TabbedPageHeader));
    public static readonly BindableProperty MainRedDotProperty = BindableProperty.Create("MainRedDot", typeof(bool), typeof(TabbedPageHeader),
                                                                                         default(bool), BindingMode.OneWay, propertyChanged: null);
    public static readonly BindableProperty AdditionalRedDotProperty = BindableProperty.Create("AdditionalRedDot", typeof(bool), typeof(TabbedPageHeader),
                                                                                         default(bool), BindingMode.OneWay, propertyChanged: null);
    /// <summary>
    /// Runs for every property change on the view; the two checks are separate ifs, so each
    /// property name only triggers its own gesture setup.
    /// </summary>
    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        if (propertyName == ActionMainProperty.PropertyName)
        {
            string actionMain = (string)GetValue(ActionMainProperty);
            setActionGestures(actionMain);
        }
        if (propertyName == ActionAdditionalProperty.PropertyName)
        {
            string actionAdditionalIconName = (string)GetValue(ActionAdditionalProperty);
            setActionAdditionalGestures(actionAdditionalIconName);
        }
    }
    /// <summary>
    /// The same recognizer instance goes on both slActionAdditional and userActionAdditional, so a
    /// tap on either runs the command. Only slActionAdditional's count is checked, so the
    /// recognizer is added once. For example, the sequence "" then "a.png" then "b.png" then ""
    /// adds on "a.png", only swaps the image on "b.png" and clears both views on "".
    /// </summary>
    public void setActionAdditionalGestures(string iconName)
    {
        //Add tap gesture to the additional action if  it is not added yet
        if (slActionAdditional.GestureRecognizers.Count == 0)
        {
            if (iconName != "" && iconName != null)
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                // The path is a string binding, resolved against the binding context the
                // recognizer takes from the view it is attached to.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ActionAdditionalCommand");
                slActionAdditional.GestureRecognizers.Add(tapGestureRecognizer);
                userActionAdditional.GestureRecognizers.Add(tapGestureRecognizer);
            }
        }

        //Remove tap gesture to the additional action if icon name is empty
        if (iconName == "" || iconName == null)
        {
            if (slActionAdditional.GestureRecognizers.Count > 0)
            {
                slActionAdditional.GestureRecognizers.Clear();
                userActionAdditional.GestureRecognizers.Clear();
            }
        }

        // The image is reloaded on every call, including the call that removes the gesture.
        userActionAdditional.Source = ResourceHelper.GetEmbeddedResourceImageSource(iconName);
    }
    /// <summary>
    /// A failed cast makes the getter return an empty string, while a stored null is returned as
    /// null.
    /// </summary>
    public string ActionAdditional
    {
        get
        {
            try
            {
                return (string)GetValue(ActionAdditionalProperty);
            }
            catch
            {
                return "";
            }
        }
        set
        {
            SetValue(ActionAdditionalProperty, value);
        }
    }
    /// <summary>
    /// Unlike the additional action, the recognizer goes only on slActionMain, not on the
    /// userActionMain image.
    /// </summary>
    public void setActionGestures(string iconName)
    {
        //Add tap gesture to the main action if  it is not added yet
        if (slActionMain.GestureRecognizers.Count == 0)
        {
            if (iconName != "" && iconName != null)
            {
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ActionMainCommand");
                slActionMain.GestureRecognizers.Add(tapGestureRecognizer);
            }
        }

        //Remove tap gesture to the main action if icon name is empty
        if (string.IsNullOrEmpty(iconName))
        {
            if (slActionMain.GestureRecognizers.Count > 0)
            {
                slActionMain.GestureRecognizers.Clear();
            }
        }

        // Display image
        userActionMain.Source = ResourceHelper.GetEmbeddedResourceImageSource(iconName);
    }
    public string ActionMain
    {
        get
        {
            string result = "";
            try
            {
                result = (string)GetValue(ActionMainProperty);
                return result;
            }
            catch
            {
                return result;
            }
        }
        set
        {
            SetValue(ActionMainProperty, value);
        }
    }
    public bool MainRedDot
    {
        get => (bool)GetValue(MainRedDotProperty);
        set => SetValue(MainRedDotProperty, value);
    }
    public bool AdditionalRedDot
    {
        get => (bool)GetValue(AdditionalRedDotProperty);
        set => SetValue(AdditionalRedDotProperty, value);
    }
    #endregion
    #region "Page Title (Center)"
    public static readonly BindableProperty PageTitleProperty = BindableProperty.Create("PageTitle", typeof(string), typeof(TabbedPageHeader));
    public string PageTitle
    {
        get
        {
            try
            {
                return (string)GetValue(PageTitleProperty);
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        set
        {
            SetValue(PageTitleProperty, value);
        }
    }
    #endregion
    #region "Back Action (Left)"
    public static readonly BindableProperty HasGoBackButtonProperty = BindableProperty.Create("HasGoBackButton", typeof(bool), typeof(TabbedPageHeader));
    public bool HasGoBackButton
    {
        get => (bool)GetValue(HasGoBackButtonProperty);
        set => SetValue(HasGoBackButtonProperty, value);
    }
    #endregion
    #region "Search in Header"
    /// <summary>
    /// The width is captured only while the entry is hidden, so a second search message cannot
    /// overwrite the saved width with the zero set below.
    /// </summary>
    private void Action_Clicked()
    {
        if (!SearchEntry.IsVisible)
        {
            newWidthBack = gDynamicCol.Width;
        }
        SearchEntry.IsVisible = true;
        SearchEntry.Focus();
        SearchEntry.IsEnabled = true;
        Title.IsVisible = false;
        ClearIcon.IsVisible = true;
        slclearIcon.IsVisible = true;
        slActionAdditional.IsVisible = false;
        slActionMain.IsVisible = false;
        gDynamicCol.Width = new GridLength(0, GridUnitType.Absolute);

    }
    #endregion

    #region "Close Search Bar"
    private void Clear_Clicked(object sender, EventArgs e)
    {
        // Only this user-driven path sends ClearSearchMessage, so listeners can reset their
        // results; the message-driven path calls Clear_SearchBar alone.
        WeakReferenceMessenger.Default.Send(new ClearSearchMessage("ClearSearch"));
        Clear_SearchBar();
    }
    private bool mainWasVisible;
    private bool additionalWasVisible;
    /// <summary>
    /// Restores the header from search mode. Setting Text to empty raises TextChanged, but
    /// SearchEntry_TextChanged ignores empty text, so no GroupSearchMessage is sent.
    /// </summary>
    private void Clear_SearchBar()
    {
        SearchEntry.Text = string.Empty;
        SearchEntry.IsVisible = false;
        SearchEntry.Unfocus();
        SearchEntry.IsEnabled = false;
        Title.IsVisible = true;

        // Visibility is restored when the property is non-null. ActionMain = "" therefore counts
        // as visible, while null hides the action.
        mainWasVisible = ActionMain != null;
        additionalWasVisible = ActionAdditional != null;

        slActionAdditional.IsVisible = additionalWasVisible;
        slActionMain.IsVisible = mainWasVisible;
        ClearIcon.IsVisible = false;
        slclearIcon.IsVisible = false;
        gDynamicCol.Width = newWidthBack;
    }
    #endregion
    #endregion
    public TabbedPageHeader()
    {
        InitializeComponent();
        ////When User Types In keyboard
        SearchEntry.TextChanged += SearchEntry_TextChanged;

        // WeakReferenceMessenger throws when a recipient registers twice for one message type, so
        // each handler is first unregistered to keep exactly one. The messenger holds the header
        // weakly, so the registration does not keep it alive.
        WeakReferenceMessenger.Default.Unregister<TabbedPageHeaderSearchMessage>(this);
        WeakReferenceMessenger.Default.Register<TabbedPageHeaderSearchMessage>(this, (r, m) =>
        {
            Action_Clicked();
        });
        WeakReferenceMessenger.Default.Unregister<TabbedPageHeaderSearchBarClearMessage>(this);
        WeakReferenceMessenger.Default.Register<TabbedPageHeaderSearchBarClearMessage>(this, (r, m) =>
        {
            Clear_SearchBar();
        });
    }

    /// <summary>
    /// Empty text is not broadcast, so deleting all characters sends nothing. Whitespace-only input
    /// such as "  " is non-empty, is trimmed to "" and is sent.
    /// </summary>
    public void SearchEntry_TextChanged(object? sender, TextChangedEventArgs e)
    {
        if (!string.IsNullOrEmpty(e.NewTextValue))
        {
            string value = e.NewTextValue.Trim();

            WeakReferenceMessenger.Default.Send(new GroupSearchMessage(value));
        }
    }
}
