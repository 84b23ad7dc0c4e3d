using Microsoft.Maui.Platform;
using DralaVan.Modules.GroupPunch.ViewModels;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class ViewPunchDetails : ContentPage
{
	public ViewPunchDetails(ViewPunchDetailsViewModel vm)
	{
        BindingContext = vm;
        InitializeComponent();
        SetupNotes();
        SetupReason();
    }

    private void SetupNotes()
    {
        NotesEntry.TextChanged += NotesEntry_TextChanged;
    }

    private void NotesEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        char[] charSeparator = new char[] { ' ' };
        NotesCount.Text = $"{NotesEntry.Text.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries).Count()}/10";
    }
    
    private void SetupReason()
    {
        ReasonEntry.TextChanged += ReasonEntry_TextChanged;

        SetNumOfLines(new[] { NotesEntry,   ReasonEntry });
    }
    
    private void ReasonEntry_TextChanged(object sender, TextChangedEventArgs e)
    {
        char[] charSeparator = new char[] { ' ' };
        ReasonCount.Text = $"{ReasonEntry.Text.Split(charSeparator, StringSplitOptions.RemoveEmptyEntries).Count()}/10";
    }

    private void SetNumOfLines(Editor[] editors)
    {
        foreach (var editor in editors)
        {
            var handler = editor.Handler;
            if (handler?.PlatformView is not null)
                SetLines(handler, editor);
            else
                SetLinesLate(editor);
        }
    }

    private void SetLinesLate(Editor editor)
    {
        editor.HandlerChanged += (s, e) =>
        {
            var editorObj = (Editor)s;
            var handler = editorObj.Handler;
            if (handler?.PlatformView is not null)
                SetLines(handler, editorObj);
        };
    }

    private static void SetLines(IElementHandler handler, Editor editor)
    {
#if ANDROID
        
        if (handler.PlatformView is AndroidX.AppCompat.Widget.AppCompatEditText editText)
        {
            const int numberOfVisibleLines = 2;
            editText.SetMinLines(numberOfVisibleLines);
            editText.SetMaxLines(numberOfVisibleLines);
            editText.Gravity = Android.Views.GravityFlags.Top;
        }
#endif
        
#if IOS


        if (handler.PlatformView is UIKit.UITextView textView)
        {
            var fontSize = (nfloat)editor.FontSize / 2f;
            textView.Font = UIKit.UIFont.SystemFontOfSize(fontSize, UIKit.UIFontWeight.Regular);
        }
#endif
    }
    
}
