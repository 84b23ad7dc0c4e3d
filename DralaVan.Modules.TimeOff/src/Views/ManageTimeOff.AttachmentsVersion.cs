/*
 * Event handlers for the time-off management view: they expand or collapse a request, copy a
 * picked file into the app cache for the view model, fold long comments behind a "View All"/"Hide"
 * link, and open the manage-request popup. The two comment handlers share a collapsed frame height
 * of 100, which the measure handler sets and the tap handler toggles.
 */
namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOff : ContentView
{
    private void OnThumbArrowDownClicked(object sender, EventArgs e)
    {
        if (sender is Button button && button.BindingContext is Shared.Models.TimeOff.ManageTimeOffRequest request)
        {
            // Only buttons bound to a ManageTimeOffRequest flip that request's IsExpanded; other
            // senders do nothing.
            request.IsExpanded = !request.IsExpanded;
        }
    }

    private async void AddAttachment_OnTapped(object? sender, TappedEventArgs e)
    {
        var selectedFile = await Storage.SelectFileAsync();

        if (selectedFile != null)
        {
            var cacheDir = FileSystem.CacheDirectory;
            // The picked file name is used unchanged, so choosing another file with the same name
            // overwrites the earlier cached copy, since File.Create truncates an existing file.
            var tempFilePath = Path.Combine(cacheDir, selectedFile.FileName);

            // Copy the selected file to the cache (temp) directory
            using (var selectedFileStream = await selectedFile.OpenReadAsync())
            using (var tempFileStream = File.Create(tempFilePath))
            {
                await selectedFileStream.CopyToAsync(tempFileStream);
                tempFileStream.Flush();
            }

            // Update the ViewModel with the new file path
            if (BindingContext is TimeOffTypeViewModel viewModel)
            {
                viewModel.FilePath = tempFilePath; 
                // The view model gets the cache path, and IsUploaded is cleared for the newly
                // chosen file.
                viewModel.IsUploaded = false; 
            }
        }
    }

    private async void CommentTextField_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender == null)
        {
            return;
        }
        var textframe = (Frame)sender;

        var viewAll = textframe.FindByName("ViewComments") as TextLink;


        if (textframe is not null)
        {
            // A height of 100 means collapsed; -1 removes the height request so the frame sizes to
            // its content, and the link text switches to match.
            if (textframe.HeightRequest == 100)
            {
                textframe.HeightRequest = -1;
                if (viewAll is not null)
                {
                    viewAll.Text = "Hide";
                }
            }
            else
            {
                textframe.HeightRequest = 100;
                if (viewAll is not null)
                {
                    viewAll.Text = "View All";
                }
            }
        }
    }

    private void CommentText_OnMeasureInvalidated(object? sender, EventArgs e)
    {
        var label = sender as Label;
        var textframe = (Frame)label.Parent;

        if (textframe != null)
        {
            textframe.HeightRequest = 100;
        }

        var viewAll = textframe.FindByName("ViewComments") as TextLink;
        // Words are counted by splitting on single spaces, so "a b c" counts 3; up to 8 words
        // hides the link and sizes the frame to the label height minus 20, while 9 or more shows
        // the link at the bottom-right.
        if ((label.Text ?? string.Empty).Split(' ').Length <= 8)
        {
            viewAll.IsVisible = false;
            textframe.HeightRequest = label.HeightRequest - 20;
            label.IsVisible = true;
        }
        else
        {
            viewAll.IsVisible = true;
            viewAll.VerticalOptions = LayoutOptions.End;
            viewAll.HorizontalOptions = LayoutOptions.End;
        }
    }

    private async void Status_OnTapped(object? sender, TappedEventArgs e)
    {
        var viewModel = BindingContext as TimeOffTypeViewModel;

        if (BindingContext is TimeOffTypeViewModel)
        {
            // The popup opens only when the binding context is a TimeOffTypeViewModel.
            await viewModel.ManageRequestPopup();
        }
    }
}
