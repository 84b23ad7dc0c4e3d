/*
 * A MAUI content view that exposes one bindable feed post, so a page can supply the post through
 * data binding.
 */
namespace DralaVan.Modules.CompanyEngagement.Views.Controls;

public partial class FeedPostDetailsControl : ContentView
{
    public Shared.Models.CompanyEngagement.FeedPost PostObject
    {
        get => (Shared.Models.CompanyEngagement.FeedPost)GetValue(PostObjectProperty);
        set => SetValue(PostObjectProperty, value);
    }

    /// <summary>
    /// The default leaves the post null until a binding or setter supplies one.
    /// </summary>
    public static readonly BindableProperty PostObjectProperty = BindableProperty.Create(
        propertyName: nameof(PostObject),
        returnType: typeof(Shared.Models.CompanyEngagement.FeedPost),
        declaringType: typeof(FeedPostDetailsControl),
        defaultValue: default);
}
