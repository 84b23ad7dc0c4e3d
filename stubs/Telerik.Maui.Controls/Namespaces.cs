// Stand-in for Telerik UI for .NET MAUI: namespaces the app's files import without calling any
// of their members (each needs one type to exist).
namespace Telerik.Maui.Controls.Scheduler.Decorations { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Compatibility.Primitives { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Compatibility.Primitives.Editors { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Compatibility.Chat { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Primitives { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Notifications { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.ListView { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.DataForm { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.Carousel { static class NamespaceHolder { } }
namespace Telerik.Maui.Controls.BusyIndicator { static class NamespaceHolder { } }
namespace Telerik.Core { static class NamespaceHolder { } }
namespace Telerik.CrossPlatform.Effects { static class NamespaceHolder { } }
namespace Telerik.XamlIntelliSenseLibraryReference { static class NamespaceHolder { } }
