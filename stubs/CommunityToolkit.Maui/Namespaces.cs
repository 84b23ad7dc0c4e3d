// Stand-in for CommunityToolkit.Maui: namespaces the app's files import without calling any of
// their members (each needs one type to exist).
namespace CommunityToolkit.Maui.Core.Extensions { static class NamespaceHolder { } }
namespace CommunityToolkit.Maui.Core.Platform { static class NamespaceHolder { } }
namespace CommunityToolkit.Maui.Layouts { static class NamespaceHolder { } }
namespace CommunityToolkit.Maui.Markup { static class NamespaceHolder { } }
namespace CommunityToolkit.Maui.AttachedProperties { static class NamespaceHolder { } }
