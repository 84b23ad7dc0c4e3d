using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Hosting;

namespace DralaVan.Host
{
    /// <summary>
    /// Does for the app what Android does: one UI thread as MAUI's dispatcher, the device services,
    /// the MauiApp, the App's window created and started. Then it is the screen and touch:
    /// <see cref="Run"/> takes one line (show, tap, type, back, goto) and answers with text.
    /// The host program and the tests start the app through this class.
    /// </summary>
    public sealed class Phone : IPlatformApplication
    {
        private static Phone _started;
        private readonly List<string> _toasts = new();
        private bool _busy;
        private int _urlsShown;
        private MauiContext _context;
        private Dialog _dialog;
        private View _pickerDialog;

        private Phone(string dataFolder, string preferencesFile)
        {
            Device = new DeviceServices(dataFolder, preferencesFile);
        }

        /// <summary>The running phone (one app per process).</summary>
        public static Phone Current => _started;

        public UiThread Ui { get; private set; }
        public DeviceServices Device { get; }
        public MauiApp MauiApp { get; private set; }
        public Application App { get; private set; }
        public Window Window { get; private set; }
        public IServiceProvider Services => MauiApp.Services;
        IApplication IPlatformApplication.Application => App;

        /// <summary>The text typed into the open prompt dialog.</summary>
        public string DialogInput { get; private set; }

        /// <summary>
        /// Starts the app once per process (MAUI's statics hold one app): dispatcher, device
        /// services, <paramref name="createMauiApp"/>, then the window, created and activated.
        /// <paramref name="beforeWindow"/> runs with the built services before the App is made;
        /// <paramref name="preferencesFile"/> is where the phone keeps its preferences across starts (none: in memory only).
        /// </summary>
        public static Phone Start(Func<MauiApp> createMauiApp, Action<IServiceProvider> beforeWindow = null, string dataFolder = null, string preferencesFile = null)
        {
            if (_started != null)
                throw new InvalidOperationException("The app is already running in this process.");
            var phone = _started = new Phone(dataFolder ?? Path.Combine(Path.GetTempPath(), "dralavan-host-" + Guid.NewGuid().ToString("N")), preferencesFile);
            // The phone is set to English (US).
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            phone.Ui = new UiThread();
            DispatcherProvider.SetCurrent(phone.Ui);
            phone.Device.Install(phone.Ui);
            phone.Ui.Run(() => phone.Launch(createMauiApp, beforeWindow));
            phone.Settle();
            return phone;
        }

        private void Launch(Func<MauiApp> createMauiApp, Action<IServiceProvider> beforeWindow)
        {
            MauiApp = createMauiApp();
            IPlatformApplication.Current = this;
            beforeWindow?.Invoke(MauiApp.Services);
            _context = new MauiContext(new DeviceServiceProvider(MauiApp.Services.CreateScope().ServiceProvider, this));
            App = (Application)MauiApp.Services.GetRequiredService<IApplication>();
            App.Handler = new HeadlessHandler(_context);
            Window = (Window)((IApplication)App).CreateWindow(new ActivationState(_context));
            Window.DescendantAdded += (s, e) => Attach(e.Element);
            Window.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(Window.Page)) WatchShell(); };
            Attach(Window);
            foreach (var e in ((IElementController)Window).LogicalChildren.SelectMany(Descendants))
                Attach(e);
            WatchShell();
            ((IWindow)Window).Created();
            ((IWindow)Window).Activated();
        }

        /// <summary>
        /// As a phone's Shell renderer does: the shown ShellContent gets its page made (through DI)
        /// when the shell appears and after each navigation.
        /// </summary>
        private void WatchShell()
        {
            if (Window.Page is not Shell shell) return;
            foreach (var e in Descendants(shell))
                Attach(e);
            shell.PropertyChanged -= OnShellChanged;
            shell.PropertyChanged += OnShellChanged;
            ShowShellContent(shell);
        }

        private void OnShellChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(Shell.CurrentItem) or nameof(Shell.CurrentState))
                ShowShellContent((Shell)sender);
        }

        private void ShowShellContent(Shell shell)
        {
            var content = shell.CurrentItem?.CurrentItem?.CurrentItem;
            try
            {
                (content as IShellContentController)?.GetOrCreateContent();
            }
            catch (Exception ex)
            {
                // The page could not be made: the screen stays empty and says why.
                Ui.Errors.Enqueue(ex);
                Console.Error.WriteLine($"page {content?.Route}: {ex}");
            }
        }

        private static IEnumerable<Element> Descendants(Element e)
            => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Descendants));

        private void Attach(Element element)
        {
            if (element is IElement e && e.Handler == null)
                element.Handler = new HeadlessHandler(_context);
        }

        /// <summary>Waits for the app to finish what the last touch started (UI work and network answers).</summary>
        public void Settle() => Ui.WaitIdle(TimeSpan.FromMilliseconds(250), TimeSpan.FromSeconds(15));

        /// <summary>The page the user sees: the top modal page, else Shell's current page.</summary>
        public Page CurrentPage => Ui.IsDispatchRequired ? RunOnUi(() => FindCurrentPage()) : FindCurrentPage();

        private Page FindCurrentPage()
        {
            var modal = Window?.Navigation.ModalStack.LastOrDefault();
            if (modal != null) return Unwrap(modal);
            return Unwrap(Window?.Page);
        }

        private static Page Unwrap(Page page) => page switch
        {
            Shell shell => shell.CurrentPage,
            NavigationPage nav => Unwrap(nav.CurrentPage),
            FlyoutPage flyout => Unwrap(flyout.Detail),
            TabbedPage tabs => Unwrap(tabs.CurrentPage),
            _ => page
        };

        public T RunOnUi<T>(Func<T> func) => Ui.Run(() => Task.FromResult(func()), TimeSpan.FromSeconds(30));

        /// <summary>Toasts shown since the last touch, as the screen shows them.</summary>
        public IReadOnlyList<string> Toasts { get { lock (_toasts) return _toasts.ToList(); } }

        public void ShowToast(string text) { lock (_toasts) _toasts.Add(text); }

        public void SetBusy(bool busy) => _busy = busy;

        public Task<string> ShowDialog(string title, string message, string[] buttons, string input)
        {
            DialogInput = input;
            var d = new Dialog(title, message, buttons.Where(b => !string.IsNullOrEmpty(b)).ToArray());
            _dialog = d;
            return d.Answer.Task;
        }

        /// <summary>Runs one line of touch (show, tap, type, back, goto) and returns what the screen answers.</summary>
        public string Run(string line)
        {
            line = (line ?? "").Trim();
            var space = line.IndexOf(' ');
            var verb = (space < 0 ? line : line[..space]).ToLowerInvariant();
            var rest = space < 0 ? "" : line[(space + 1)..].Trim();
            string result;
            if (verb != "show")
            {
                lock (_toasts) _toasts.Clear();
                _urlsShown = Device.OpenedUrls.Count;
            }
            try
            {
                result = verb switch
                {
                    "show" => RunOnUi(Show),
                    "tap" => Ui.Run(() => Tap(rest), TimeSpan.FromSeconds(30)),
                    "type" => RunOnUi(() => Type(rest)),
                    "pick" => RunOnUi(() => Pick(rest)),
                    "search" => RunOnUi(() => Search(rest)),
                    "refresh" => RunOnUi(Refresh),
                    "tab" => RunOnUi(() => Tab(rest)),
                    "back" => Ui.Run(Back, TimeSpan.FromSeconds(30)),
                    "goto" => Ui.Run(async () => { await Shell.Current.GoToAsync(rest); return ""; }, TimeSpan.FromSeconds(30)),
                    "" => "",
                    _ => "commands: show, tap <text> [#n], type <field> [#n] <text>, pick <picker> [#n] <item>, search <field> <text>, refresh, tab <title>, back, goto <route>, quit"
                };
            }
            catch (Exception ex)
            {
                result = "error: " + (ex is AggregateException a ? a.InnerException : ex).Message;
            }
            if (verb != "show") Settle();
            return result;
        }

        // ---- screen ----

        private string Show()
        {
            var sb = new StringBuilder();
            var page = FindCurrentPage();
            var route = Shell.Current?.CurrentState?.Location?.ToString();
            sb.AppendLine($"== {page?.GetType().Name ?? "(no page)"}{(string.IsNullOrEmpty(page?.Title) ? "" : " \"" + page.Title + "\"")}{(route == null ? "" : " " + route)}");
            if (page != null)
            {
                foreach (var item in page.ToolbarItems.Where(t => t.IsEnabled && !string.IsNullOrEmpty(t.Text)))
                    sb.AppendLine("[tool] " + item.Text);
                foreach (var (element, text) in Screen(page))
                    sb.AppendLine(text);
                var tabs = Tabs();
                if (tabs.Count > 0)
                    sb.AppendLine("[tabs] " + string.Join(" | ", tabs.Select(t => t.Title)));
            }
            foreach (var toast in Toasts)
                sb.AppendLine("[toast] " + toast);
            foreach (var url in Device.OpenedUrls.Skip(_urlsShown))
                sb.AppendLine("[opened] " + url);
            if (_busy)
                sb.AppendLine("[busy]");
            if (_pickerDialog != null)
                sb.AppendLine(_pickerDialog is DatePicker d ? $"[date dialog] {d.Date:d}" : $"[time dialog] {((TimePicker)_pickerDialog).Time:hh\\:mm}");
            if (_dialog != null && !_dialog.Answer.Task.IsCompleted)
            {
                sb.AppendLine($"[dialog] {_dialog.Title}");
                if (!string.IsNullOrEmpty(_dialog.Message)) sb.AppendLine("[dialog] " + _dialog.Message);
                if (DialogInput != null) sb.AppendLine("[dialog entry] " + DialogInput);
                sb.AppendLine("[dialog buttons] " + string.Join(" | ", _dialog.Buttons));
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>The visible tabs of Shell's current tab bar, when the current page shows the bar.</summary>
        private List<BaseShellItem> Tabs()
        {
            var shell = Shell.Current;
            var page = shell?.CurrentPage;
            if (shell?.CurrentItem == null || page == null || !Shell.GetTabBarIsVisible(page))
                return new List<BaseShellItem>();
            var sections = shell.CurrentItem.Items.Where(s => s.IsVisible).ToList();
            return sections.Count > 1 ? sections.Cast<BaseShellItem>().ToList() : new List<BaseShellItem>();
        }

        /// <summary>Every visible element that shows text or takes touch, in tree order, as a line of text.</summary>
        private IEnumerable<(Element, string)> Screen(Element root)
        {
            var fields = Fields(root).ToDictionary(f => f.field, f => f.names[0]);
            foreach (var element in Visible(root))
            {
                var line = Describe(element, element is View v ? fields.GetValueOrDefault(v) : null);
                if (line != null) yield return (element, line);
            }
        }

        private IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement ve && !ve.IsVisible) yield break;
            yield return element;
            foreach (var child in Children(element))
                foreach (var e in Visible(child))
                    yield return e;
        }

        private IEnumerable<Element> Children(Element element)
        {
            if (element is ItemsView || element is ListView)
            {
                var items = ItemViews(element).Select(i => i.view).ToList();
                return Extra(element, "Header").Concat(items).Concat(Extra(element, "Footer"))
                    .Concat(items.Count == 0 ? Extra(element, "EmptyView") : Enumerable.Empty<Element>());
            }
            if (element is Page && element is not ContentPage)
                return Enumerable.Empty<Element>();
            return ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>();
        }

        /// <summary>
        /// A list's Header, Footer or EmptyView as the platform list shows it: the view itself, or its
        /// template made for it (a plain text one as a label), in the list's binding context.
        /// </summary>
        private IEnumerable<Element> Extra(Element list, string part)
        {
            var type = list.GetType();
            var value = type.GetProperty(part)?.GetValue(list);
            var template = type.GetProperty(part + "Template")?.GetValue(list) as DataTemplate;
            if (value == null && template == null) yield break;
            if (!_extraViews.TryGetValue((list, part), out var made) || made.value != value)
            {
                var view = value as View ?? template?.CreateContent() as View ?? new Label { Text = value.ToString() };
                if (value is not View && template != null) view.BindingContext = value ?? list.BindingContext;
                if (view.Parent == null) view.Parent = list;
                made = (value, view);
                _extraViews[(list, part)] = made;
            }
            yield return made.view;
        }

        private readonly Dictionary<(Element, string), (object value, View view)> _extraViews = new();
        private readonly Dictionary<(Element, object), Element> _itemViews = new();
        private readonly HashSet<Element> _itemViewSet = new();

        /// <summary>The item views of a list, made from its item template as the platform list would.</summary>
        private IEnumerable<(object item, Element view)> ItemViews(Element list)
        {
            IEnumerable source = list is ItemsView iv ? iv.ItemsSource : ((ListView)list).ItemsSource;
            if (source == null) yield break;
            var grouped = list is GroupableItemsView g ? g.IsGrouped : list is ListView lv && lv.IsGroupingEnabled;
            var items = grouped ? source.Cast<object>().SelectMany(group => (group as IEnumerable)?.Cast<object>() ?? new[] { group }) : source.Cast<object>();
            foreach (var item in items.ToList())
            {
                if (item == null) continue;
                if (!_itemViews.TryGetValue((list, item), out var view))
                {
                    view = MakeItemView(list, item);
                    _itemViews[(list, item)] = view;
                    _itemViewSet.Add(view);
                    if (view.Parent is Cell cell) _itemViewSet.Add(cell);
                }
                yield return (item, view);
            }
        }

        private static Element MakeItemView(Element list, object item)
        {
            var template = list is ItemsView iv ? iv.ItemTemplate : ((ListView)list).ItemTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, list);
            var content = template?.CreateContent();
            Element view = content switch
            {
                ViewCell cell => cell.View,
                TextCell text => new Label { Text = text.Text + (string.IsNullOrEmpty(text.Detail) ? "" : " - " + text.Detail) },
                View v => v,
                _ => new Label { Text = item.ToString() }
            };
            if (content is Cell c) { c.BindingContext = item; c.Parent = list; }
            view.BindingContext = item;
            if (view.Parent == null) view.Parent = list;
            return view;
        }

        private string Describe(Element e, string name)
        {
            switch (e)
            {
                case Label label:
                    var text = TextOf(label);
                    return string.IsNullOrWhiteSpace(text) ? null : (Tappable(label) ? "[link] " : "") + text.Trim();
                case Button button:
                    return string.IsNullOrEmpty(TextOf(button)) ? null : "[button] " + TextOf(button) + (button.IsEnabled ? "" : " (disabled)");
                case ImageButton image:
                    return "[button] " + FieldName(image);
                // A check box drawn as an image (checkbox_checked / checkbox_unchecked and the like).
                case Image image when (image.Source as FileImageSource)?.File is { } file && file.StartsWith("checkbox_"):
                    return $"[{(file.Contains("_checked") ? "x" : " ")}] {FieldName(image)}";
                case Entry entry:
                    return $"[entry] {name}: {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}";
                case Editor editor:
                    return $"[entry] {name}: {editor.Text}";
                case SearchBar search:
                    return $"[search] {name}: {search.Text}";
                case Picker picker:
                    return $"[picker] {name}: {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : picker.SelectedItem)} ({string.Join(" | ", picker.Items)})";
                case DatePicker date:
                    return $"[date] {name}: {date.Date:d}";
                case TimePicker time:
                    return $"[time] {name}: {time.Time:hh\\:mm}";
                case CheckBox check:
                    return $"[{(check.IsChecked ? "x" : " ")}] {CheckName(check)}";
                case Switch sw:
                    return $"[switch {(sw.IsToggled ? "on" : "off")}] {FieldName(sw)}";
                case RadioButton radio:
                    return $"[radio {(radio.IsChecked ? "x" : " ")}] {radio.Content}";
                case ActivityIndicator busy when busy.IsRunning:
                    return "[busy]";
                case WebView web:
                    return "[web] " + WebText(web);
            }
            var icon = IconName(e);
            return icon == null ? null : "[icon] " + icon;
        }

        /// <summary>What a web view shows: its address, or the text of its HTML.</summary>
        private static string WebText(WebView web) => web switch
        {
            DralaVan.Shared.Controls.CustomWebView custom when !string.IsNullOrEmpty(custom.Uri) => custom.Uri,
            _ when web.Source is UrlWebViewSource url => url.Url,
            _ when web.Source is HtmlWebViewSource html => System.Text.RegularExpressions.Regex.Replace(HtmlText(html.Html ?? ""), "\\s+", " ").Trim(),
            _ => null
        };

        /// <summary>
        /// The name of a control that takes a tap and shows no text (an image, an icon, a layout
        /// around them): its AutomationId, else its x:Name, else its image's; null for others.
        /// </summary>
        private string IconName(Element e)
        {
            if (e is not View v || e is Label or Button or ImageButton or InputView or Picker ||
                !v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() ||
                Visible(e).Any(d => d != e && (!string.IsNullOrWhiteSpace(TextOf(d)) || d is View dv && dv.GestureRecognizers.OfType<TapGestureRecognizer>().Any())))
                return null;
            var named = Visible(e).OfType<VisualElement>().Select(x => !string.IsNullOrEmpty(x.AutomationId) ? x.AutomationId : x.StyleId)
                .FirstOrDefault(n => !string.IsNullOrEmpty(n));
            return named ?? Visible(e).OfType<Image>().Select(i => (i.Source as FileImageSource)?.File).FirstOrDefault(f => !string.IsNullOrEmpty(f));
        }

        private bool Touchable(Element e)
            => e is Button or ImageButton or CheckBox or Switch or RadioButton || Tappable(e) ||
               (e as Label)?.FormattedText?.Spans.Any(s => s.GestureRecognizers.Count > 0) == true ||
               Ancestors(e).Any(_itemViewSet.Contains);

        private static IEnumerable<Element> Ancestors(Element e)
        {
            for (var x = e; x != null && x is not Page; x = x.Parent)
                yield return x;
        }

        private static bool Tappable(Element e)
        {
            for (var x = e; x != null && x is not Page; x = x.Parent)
                if (x is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    return true;
            return false;
        }

        /// <summary>An HTML label's text as the platform shows it: line breaks for paragraphs and breaks, no tags, entities decoded.</summary>
        private static string HtmlText(string html) => System.Net.WebUtility.HtmlDecode(
            System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(html, @"<br\s*/?>|</p>", "\n"), "<[^>]*>", ""));

        private static string FieldName(VisualElement e) => e switch
        {
            Entry entry when !string.IsNullOrEmpty(entry.Placeholder) => entry.Placeholder,
            Editor editor when !string.IsNullOrEmpty(editor.Placeholder) => editor.Placeholder,
            SearchBar search when !string.IsNullOrEmpty(search.Placeholder) => search.Placeholder,
            Picker picker when !string.IsNullOrEmpty(picker.Title) => picker.Title,
            _ => !string.IsNullOrEmpty(e.AutomationId) ? e.AutomationId : e.StyleId ?? ""
        };

        /// <summary>A check box's name: its own, else the text of the label beside it (just before it in its layout, else just after).</summary>
        private static string CheckName(CheckBox box)
        {
            var own = FieldName(box);
            if (own.Length > 0 || box.Parent is not Layout layout) return own;
            var i = layout.IndexOf(box);
            return new[] { i - 1, i + 1 }.Where(j => j >= 0 && j < layout.Count).Select(j => layout[j]).OfType<Label>()
                .Select(l => TextOf(l)?.Trim()).FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? "";
        }

        /// <summary>
        /// The fields a user fills (entries, pickers, date and time pickers), in screen order, each
        /// with the names it goes by: its placeholder or title, AutomationId, x:Name, and the label
        /// shown just before it (its first name when it has no placeholder, title or AutomationId).
        /// </summary>
        private List<(View field, string[] names)> Fields(Element root)
        {
            var fields = new List<(View, string[])>();
            string label = null;
            foreach (var e in Visible(root))
            {
                if (e is Label l && !string.IsNullOrWhiteSpace(TextOf(l)))
                    label = TextOf(l).Trim();
                if (e is not (InputView or Picker or DatePicker or TimePicker)) continue;
                var own = FieldName((View)e);
                var names = (own.Length > 0 && (own != e.StyleId || ((View)e).AutomationId == own) ? new[] { own, ((View)e).AutomationId, e.StyleId, label } : new[] { label, e.StyleId })
                    .Where(n => !string.IsNullOrEmpty(n)).Distinct().ToArray();
                fields.Add(((View)e, names.Length > 0 ? names : new[] { "" }));
                label = null;
            }
            return fields;
        }

        /// <summary>
        /// The field that <paramref name="rest"/> begins with the name of (the longest name wins; "#n"
        /// after the name: the n-th field of that name on screen), and what follows.
        /// </summary>
        private (View field, string text, string error) FindField(string rest, Func<View, bool> kind)
        {
            var fields = Fields(FindCurrentPage()).Where(f => kind(f.field)).ToList();
            var matches = fields.SelectMany(f => f.names.Where(n => n.Length > 0).Select(n => (f.field, name: n)))
                .Where(f => rest.StartsWith(f.name + " ", StringComparison.OrdinalIgnoreCase) || rest.Equals(f.name, StringComparison.OrdinalIgnoreCase)).ToList();
            var name = matches.Select(f => f.name).OrderByDescending(n => n.Length).FirstOrDefault();
            var text = name == null || rest.Length <= name.Length ? "" : rest[(name.Length + 1)..];
            var nth = System.Text.RegularExpressions.Regex.Match(text, @"^#(\d+)(\s+|$)");
            var field = matches.Where(f => string.Equals(f.name, name, StringComparison.OrdinalIgnoreCase)).Select(f => f.field).Distinct()
                .Skip(nth.Success ? int.Parse(nth.Groups[1].Value) - 1 : 0).FirstOrDefault();
            if (field == null)
                return (null, null, $"no field for '{rest}' (fields: {string.Join(", ", fields.Select(f => f.names[0]))})");
            return (field, text[nth.Length..], null);
        }

        private static string TextOf(Element e) => e switch
        {
            Label l => l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text))
                : l.TextType == TextType.Html && l.Text != null ? HtmlText(l.Text) : l.Text,
            Button b => !string.IsNullOrEmpty(b.Text) ? b.Text : !string.IsNullOrEmpty(FieldName(b)) ? FieldName(b) : (b.ImageSource as FileImageSource)?.File,
            ImageButton ib => FieldName(ib),
            RadioButton r => r.Content?.ToString(),
            CheckBox c => CheckName(c),
            Switch s => FieldName(s),
            _ => null
        };

        // ---- touch ----

        private async Task<string> Tap(string text)
        {
            if (_dialog != null && !_dialog.Answer.Task.IsCompleted)
            {
                var button = _dialog.Buttons.FirstOrDefault(b => string.Equals(b, text, StringComparison.OrdinalIgnoreCase));
                if (button == null) return $"no '{text}' in the dialog";
                _dialog.Answer.TrySetResult(button);
                return "";
            }
            var page = FindCurrentPage();
            if (page == null) return "no page";
            var tool = page.ToolbarItems.FirstOrDefault(t => string.Equals(t.Text, text, StringComparison.OrdinalIgnoreCase));
            if (tool != null) { ((IMenuItemController)tool).Activate(); return ""; }

            var visible = Visible(page).ToList();
            // "#n" after the text: the n-th control on screen that the text names (a row's icon).
            var nth = System.Text.RegularExpressions.Regex.Match(text, @"^(.*\S)\s+#(\d+)$");
            var index = nth.Success ? int.Parse(nth.Groups[2].Value) - 1 : 0;
            if (nth.Success) text = nth.Groups[1].Value;
            // What the text names: an exact match before a partial one, a control that takes
            // touch before plain text; an icon by its exact name.
            var exact = visible.Where(e => string.Equals(TextOf(e)?.Trim(), text, StringComparison.OrdinalIgnoreCase) ||
                                           string.Equals(IconName(e), text, StringComparison.OrdinalIgnoreCase)).ToList();
            var partial = visible.Where(e => TextOf(e)?.Contains(text, StringComparison.OrdinalIgnoreCase) == true).ToList();
            var candidates = new[] { exact.Where(Touchable), exact, partial.Where(Touchable), partial }.FirstOrDefault(c => c.Any()) ?? exact;
            var target = candidates.Skip(index).FirstOrDefault();
            if (target == null)
                return Tab(text);
            return await Touch(target);
        }

        /// <summary>Taps a tab of the tab bar by its title.</summary>
        private string Tab(string title)
        {
            var tab = Tabs().FirstOrDefault(t => string.Equals(t.Title, title, StringComparison.OrdinalIgnoreCase));
            if (tab == null) return $"no '{title}' on screen";
            Shell.Current.CurrentItem.CurrentItem = (ShellSection)tab;
            return "";
        }

        private async Task<string> Touch(Element target)
        {
            switch (target)
            {
                case Button b:
                    if (!b.IsEnabled) return "disabled";
                    b.SendClicked();
                    return "";
                case ImageButton ib:
                    ((IButtonController)ib).SendClicked();
                    return "";
                // A disabled box takes no tap: it goes on to what holds it.
                case CheckBox c when c.IsEnabled:
                    c.IsChecked = !c.IsChecked;
                    return "";
                case Switch s:
                    s.IsToggled = !s.IsToggled;
                    return "";
                case RadioButton r:
                    r.IsChecked = true;
                    return "";
            }
            if (target is Label label && label.FormattedText != null)
            {
                var span = label.FormattedText.Spans.FirstOrDefault(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any());
                if (span != null) { Fire(span.GestureRecognizers.OfType<TapGestureRecognizer>().First(), label); return ""; }
            }
            for (var x = target; x != null && x is not Page; x = x.Parent)
            {
                if (x is View v && v.IsEnabled)
                {
                    var tap = v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    if (tap != null) { Fire(tap, v); return ""; }
                }
                if (x.Parent is SelectableItemsView list && list.SelectionMode != SelectionMode.None && _itemViewSet.Contains(x))
                {
                    var item = x.BindingContext;
                    if (list.SelectionMode == SelectionMode.Single) list.SelectedItem = item;
                    else list.SelectedItems.Add(item);
                    return "";
                }
                if (x.Parent is ListView listView && _itemViewSet.Contains(x))
                {
                    var index = listView.ItemsSource.Cast<object>().ToList().IndexOf(x.BindingContext);
                    listView.NotifyRowTapped(index, null);
                    return "";
                }
            }
            await Task.CompletedTask;
            return "nothing to tap there";
        }

        private static void Fire(TapGestureRecognizer tap, View sender)
            => typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tap, new object[] { sender, null });

        private string Type(string rest)
        {
            if (_dialog != null && !_dialog.Answer.Task.IsCompleted && DialogInput != null)
            {
                DialogInput = rest.Contains(' ') ? rest[(rest.IndexOf(' ') + 1)..] : rest;
                return "";
            }
            if (_pickerDialog != null)
                return PickerDialogSet(rest);
            var (field, text, error) = FindField(rest, f => f is InputView or DatePicker or TimePicker);
            if (field == null) return error;
            if (!field.IsEnabled) return "disabled";
            // As a user does: into the field, the text (or the date or time chosen), then on to the
            // next one (the keyboard's Done, then the field loses focus).
            ((IView)field).IsFocused = true;
            if (!SetDateOrTime(field, text))
                ((InputView)field).Text = text;
            (field as Entry)?.SendCompleted();
            (field as Editor)?.SendCompleted();
            ((IView)field).IsFocused = false;
            return "";
        }

        private static bool SetDateOrTime(View picker, string text)
        {
            switch (picker)
            {
                case DatePicker date:
                    date.Date = DateTime.Parse(text, CultureInfo.CurrentCulture).Date;
                    return true;
                case TimePicker time:
                    time.Time = DateTime.Parse(text, CultureInfo.CurrentCulture).TimeOfDay;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>A date or time picker that the app focuses opens its dialog, as on a phone (even where the picker is hidden).</summary>
        public void OpenPickerDialog(View picker) => _pickerDialog = picker;

        /// <summary>
        /// The date or time chosen in the open dialog, then OK: the picker takes it (its DateSelected
        /// fires) and loses focus (its Unfocused fires). Text that is not a date or time leaves the dialog open.
        /// </summary>
        private string PickerDialogSet(string text)
        {
            if (!DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out _))
                return $"'{text}' is not a date or time";
            var picker = _pickerDialog;
            _pickerDialog = null;
            ((IView)picker).IsFocused = true;
            SetDateOrTime(picker, text);
            ((IView)picker).IsFocused = false;
            return "";
        }

        /// <summary>Chooses the item shown as <c>item</c> from a picker's list, as a user does in the picker's dialog.</summary>
        private string Pick(string rest)
        {
            var (field, text, error) = FindField(rest, f => f is Picker);
            if (field == null) return error;
            var picker = (Picker)field;
            var index = picker.Items.ToList().FindIndex(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase));
            if (index < 0) index = picker.Items.ToList().FindIndex(i => i?.Contains(text, StringComparison.OrdinalIgnoreCase) == true);
            if (index < 0) return $"no '{text}' in the picker ({string.Join(" | ", picker.Items)})";
            ((IView)picker).IsFocused = true;
            picker.SelectedIndex = index;
            ((IView)picker).IsFocused = false;
            return "";
        }

        /// <summary>Types into a search box and presses the keyboard's search key.</summary>
        private string Search(string rest)
        {
            var (field, text, error) = FindField(rest, f => f is SearchBar);
            if (field == null) return error;
            var search = (SearchBar)field;
            search.Text = text;
            search.OnSearchButtonPressed();
            return "";
        }

        /// <summary>Pulls the page's list down to refresh it (a RefreshView, or a ListView with pull-to-refresh).</summary>
        private string Refresh()
        {
            var visible = Visible(FindCurrentPage()).ToList();
            if (visible.OfType<RefreshView>().FirstOrDefault(r => r.IsEnabled) is { } refresh)
                refresh.IsRefreshing = true;
            else if (visible.OfType<ListView>().FirstOrDefault(l => l.IsPullToRefreshEnabled) is { } list)
                list.BeginRefresh();
            else
                return "nothing to refresh here";
            return "";
        }

        private async Task<string> Back()
        {
            if (_pickerDialog != null)
            {
                _pickerDialog = null;
                return "";
            }
            if (_dialog != null && !_dialog.Answer.Task.IsCompleted)
            {
                _dialog.Answer.TrySetResult(_dialog.Buttons.LastOrDefault());
                return "";
            }
            if (Window.Navigation.ModalStack.Count > 0)
            {
                var modal = Window.Navigation.ModalStack[^1];
                if (!modal.SendBackButtonPressed())
                    await Window.Navigation.PopModalAsync();
                return "";
            }
            return Window.Page.SendBackButtonPressed() ? "" : "(nothing to go back to: the app would close)";
        }

        private sealed class Dialog
        {
            public Dialog(string title, string message, string[] buttons)
            {
                Title = title;
                Message = message;
                Buttons = buttons;
            }

            public string Title { get; }
            public string Message { get; }
            public string[] Buttons { get; }
            public TaskCompletionSource<string> Answer { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        }
    }
}
