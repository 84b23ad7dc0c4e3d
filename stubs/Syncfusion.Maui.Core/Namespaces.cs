// Stand-in for Syncfusion.Maui.Core: the app imports this namespace without calling any of its
// members (it needs one type to exist).
namespace Syncfusion.Maui.Core { static class NamespaceHolder { } }
