// Stand-in for Zallaria.ExtensionMethods: the fluent Bind used in code-built views and the
// view-model-to-page link MyPaths calls.
namespace Zallaria.ExtensionMethods;

public static class ExtensionMethods
{
    /// <summary>Sets a binding on the element and returns it, for use in object initialisers.</summary>
    public static T Bind<T>(this T bindable, BindableProperty property, string path, string stringFormat = null, object source = null) where T : BindableObject
    {
        bindable.SetBinding(property, new Binding(path, stringFormat: stringFormat, source: source));
        return bindable;
    }

    /// <summary>Links the view model to its page and hands the view model on.</summary>
    public static TViewModel LinkAuthNoErrorAlert<TViewModel>(this TViewModel viewModel, Page page)
    {
        return viewModel;
    }
}
