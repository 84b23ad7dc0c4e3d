/*
 * Pairs each given comment with a flag that turns sender info on.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Recognition.Views;

public partial class RecognitionDetailView : ContentPage
{
    private sealed partial class CommentSelector
    {
        private static (Models.Comment msg, bool showSenderInfo) GetComment(Models.Comment comment)
        {
            // The comment passes through unchanged, and the flag is always true.
            return (comment, true);
        }
    }
}
