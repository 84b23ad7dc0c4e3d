using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using FFImageLoading.Maui;
using NamespaceForSharedClasses = DralaVan.Shared;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class MultiChoiceAgenda : ContentView
{
    private DataTemplate CreateSingleChoiceTemplate()
    {
        return new DataTemplate(() =>
        {
            var currentUserInputSingle = new RadioButton
            {
                StyleId = "CurrentUserInputSingle",
                BackgroundColor = Colors.White,
                Margin = new Thickness(0, 8, 0, 0),
                TextColor = Colors.Black,
                Style = LookupResource("Body_Regular") as Style
            };

            currentUserInputSingle.SetBinding(RadioButton.ContentProperty, new Binding("Title"));
            // Binding the group name to the enclosing question's Pk makes the answers of one
            // question mutually exclusive without affecting other questions' radio buttons.
            currentUserInputSingle.SetBinding(RadioButton.GroupNameProperty, new Binding("Pk",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(McqQuestionAndNotes))));
            currentUserInputSingle.CheckedChanged += SingleChoice_OnCheckedChanged;

            // One-way, so a tap never writes back into the notes. The checked state comes only
            // from the converter over the answer's Pk and the saved edges, and the tap is reported
            // through CheckedChanged.
            var isCheckedBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = LookupResource("AnswerIsSelectedBoolConverter") as IMultiValueConverter
            };
            isCheckedBinding.Bindings.Add(new Binding("Pk"));
            isCheckedBinding.Bindings.Add(new Binding("CurrentUserNotes.Choices.Edges",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(McqQuestionAndNotes))));
            currentUserInputSingle.SetBinding(RadioButton.IsCheckedProperty, isCheckedBinding);

            return currentUserInputSingle;
        });
    }

    /// <summary>
    /// Checks this view's resources before the application's. Returns null when the key is in
    /// neither, so the callers' "as" casts yield null.
    /// </summary>
    private object LookupResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
        {
            return value;
        }

        return null;
    }
}
