using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Components;
using DralaVan.Shared.Shared;
using Microsoft.Maui.Controls.Xaml;
using System;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Maui.Controls;
using Telerik.XamlIntelliSenseLibraryReference;

namespace DralaVan.Modules.CompanyEngagement.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FeedPostDetails : ContentPage
{
    /// <summary>
    /// Asynchronously pauses briefly before updating the keyboard overlap for the current view.
    /// </summary>
    /// <remarks>This method introduces a short delay to allow layout processing before recalculating the
    /// keyboard overlap. If the scroll view's content is not a stack layout or has no children, the method
    /// returns without making changes.</remarks>
    /// <returns>A task that represents the asynchronous update operation.</returns>
    public async Task UpdateKeyboardOverlapAsync()
    {
        // The pause gives layout a moment to settle before the last child is looked up and
        // measured.
        await Task.Delay(100);

        // Only a StackLayout content is handled; any other content, or an empty one, leaves the
        // margin unchanged.
        var content = svFeedPostDetails.Content as StackLayout;
        var boxView = content?.Children.LastOrDefault();
        if (boxView == null)
            return;

        Device.BeginInvokeOnMainThread(() =>
        {
            // On iOS no bottom space is added, so the margin keeps whatever value it had.
            if (Device.RuntimePlatform == Device.iOS) return;

            // A keyboard height of 0 is used when the IME service is not available.
            var ime = keyboardCheck.GetPropertyIfAvailable<IImeService, double>(x => x.CurrentKeyboardHeight, 0);

            Thickness margin = new Thickness(0, 0, 0, 0);
            // The last child's bottom margin is reset on each call rather than added to.
            margin.Bottom = ime + cmPostEditor.GetKeyBoardDifferenceHeight();
            ((View)boxView).Margin = margin;
        });
        
    }
}
