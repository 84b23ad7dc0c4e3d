/*
 * Lets the page be built without arguments, setting up only its markup-defined layout and no
 * binding context here.
 */
using DralaVan.Shared.Behaviors;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Shared.Models.Recognition;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Shared.Extensions;
using Microsoft.Maui.Layouts;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Recognition.Views;

public partial class GiveRecognitionView : ContentPage
{
    public GiveRecognitionView()
    {
        // Creates the elements declared in the page's markup, so named controls exist once
        // construction finishes.
        InitializeComponent();
    }
}
