// Stand-in for OxyPlot: the app imports this namespace without calling any of its members (it
// needs one type to exist).
namespace OxyPlot { static class NamespaceHolder { } }
