/*
 * Builds in code the option templates of the agenda's multiple-choice questions: a radio-button
 * template for single-answer questions and a checkbox-and-title layout for multiple-answer ones.
 * Both decide their checked look with the same multi-binding. It pairs the option's Pk with the
 * choice edges in the notes of the nearest McqQuestionAndNotes ancestor, through the
 * resource-found AnswerIsSelectedBoolConverter. User input goes to the
 * SingleChoice_OnCheckedChanged and MultiChoiceCheckbox_Tapped handlers. Styles and converters
 * come from LookupResource.
 */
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
    /// <summary>
    /// Returns a template rather than a control, so each option item gets its own fresh radio
    /// button when the template is applied.
    /// </summary>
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
            // The group name is the enclosing question's Pk, so the radio buttons of one question
            // exclude each other while those of other questions stay independent.
            currentUserInputSingle.SetBinding(RadioButton.GroupNameProperty, new Binding("Pk",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(McqQuestionAndNotes))));
            currentUserInputSingle.CheckedChanged += SingleChoice_OnCheckedChanged;

            // IsChecked is one-way: the converter derives it from the option Pk and the notes'
            // choice edges, so the checked state follows the notes rather than being written back
            // by the binding.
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
    /// One option of a multiple-answer question, as MultiChoiceAgenda.xaml lays it out: a checkbox
    /// checked when the current user's notes hold the option, and its title; a tap toggles it.
    /// </summary>
    private object CreateMultiChoiceOption()
    {
        var grid = new Grid
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Fill,
            Margin = new Thickness(20, 0, 0, 16),
            ColumnSpacing = 8,
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) }
        };
        // The tap recognizer sits on the whole grid, so tapping the title toggles the option as
        // well as tapping the checkbox image.
        var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        tap.Tapped += MultiChoiceCheckbox_Tapped;
        grid.GestureRecognizers.Add(tap);

        var checkbox = new SvgCachedImage
        {
            WidthRequest = 18,
            HeightRequest = 18,
            AutomationId = "svgChoices",
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        // Two triggers, one per converter result, each build their own multi-binding; when the
        // converter yields true the image source becomes checkbox_checked, and when it yields
        // false it becomes checkbox_unchecked.
        foreach (var (selected, source) in new[] { (true, "checkbox_checked"), (false, "checkbox_unchecked") })
        {
            var isSelected = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = LookupResource("AnswerIsSelectedBoolConverter") as IMultiValueConverter
            };
            isSelected.Bindings.Add(new Binding("Pk"));
            isSelected.Bindings.Add(new Binding("CurrentUserNotes.Choices.Edges",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(McqQuestionAndNotes))));
            var trigger = new DataTrigger(typeof(SvgCachedImage)) { Binding = isSelected, Value = selected };
            trigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = ImageSource.FromFile(source) });
            checkbox.Triggers.Add(trigger);
        }
        // Column 0 is Auto-sized, so it takes the image's 18-unit width and leaves the star column
        // to the title.
        grid.Add(checkbox, 0);

        var title = new Label
        {
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            Style = LookupResource("Body_Regular") as Style
        };
        title.SetBinding(Label.TextProperty, new Binding("Title"));
        grid.Add(title, 1);
        return grid;
    }

    /// <summary>
    /// Looks the key up first in this view's resources and then in the application's; callers cast
    /// the result with as, so a missing key leaves them a null style or converter.
    /// </summary>
    private object LookupResource(string key)
    {
        // A key defined in both places resolves to the view's own entry.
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
