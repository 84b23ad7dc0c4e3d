/*
 * Page that uses the supplied view model as its binding context and cancels every navigation
 * reported to its navigating handler.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.ConversationalAssistant.ViewModels;

namespace DralaVan.Modules.ConversationalAssistant.Views;
public partial class ChunkViewer : ContentPage
{
    ChunkViewerViewModel _vm;

    public ChunkViewer(ChunkViewerViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    void WebView_Navigating(object sender, WebNavigatingEventArgs e)
    {
        // Unconditional, so the handler refuses every target URL alike.
        e.Cancel = true;
    }
}
