using Microsoft.Maui.Controls;
using DralaVan.Modules.Recognition.Views.Controls;

namespace DralaVan.Modules.Recognition.Views;

public partial class RecognitionDetailView : ContentPage
{
    private static DataTemplate CreateCommentTemplate()
    {
        // Factory runs per item, giving each comment its own control.
        return new DataTemplate(() =>
        {
            CommentControl commentControl = new CommentControl();
            // Path "." binds the whole item, the comment itself, rather than one of its
            // properties.
            commentControl.SetBinding(CommentControl.CommentObjectProperty, new Binding("."));
            return commentControl;
        });
    }
}
