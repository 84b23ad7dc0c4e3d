/*
 * A MAUI view that exposes one two-way bindable Comment, which its XAML markup can display.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Recognition.Models;

namespace DralaVan.Modules.Recognition.Views.Controls;

public partial class CommentControl : ContentView
{
    /// <summary>
    /// Two-way mode writes values set inside the control back to the bound source; the default is
    /// null.
    /// </summary>
    public static readonly BindableProperty CommentObjectProperty = BindableProperty.Create(nameof(CommentObject), typeof(Comment), typeof(CommentControl), default(Comment), BindingMode.TwoWay);
    public Comment CommentObject
    {
        get => (Comment)GetValue(CommentObjectProperty);
        set => SetValue(CommentObjectProperty, value);
    }

    public CommentControl()
    {
        // Builds the XAML-defined child elements.
        InitializeComponent();
    }
}
