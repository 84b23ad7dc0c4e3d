/*
 * Edits one multiple-choice agenda question (a McqQuestionAndNotes) and reports each edit to the
 * enclosing EditAgendaViewModel, which is found through FindParentHelper. Toggling the switch
 * changes the question's SingleChoice flag, and any text change asks the view model to revalidate
 * it. Tapping an option's image asks the view model to remove that option by index. Each handler
 * returns quietly when the expected sender, context or view model is missing.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using FFImageLoading.Maui;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaMultiChoice : ContentView
{
    /// <summary>
    /// The registered type is IRelayCommand while the wrapper exposes ICommand, so a value set here
    /// must be an IRelayCommand.
    /// </summary>
    public static readonly BindableProperty DataChangedCommandProperty =
        BindableProperty.Create(nameof(DataChangedCommand), typeof(IRelayCommand), typeof(EditAgendaMultiChoice));

    public static readonly BindableProperty AddNewOptionCommandProperty =
        BindableProperty.Create(nameof(AddNewOptionCommand), typeof(IRelayCommand), typeof(EditAgendaMultiChoice));

    public static readonly BindableProperty RemoveOptionCommandProperty =
        BindableProperty.Create(nameof(RemoveOptionCommand), typeof(IRelayCommand), typeof(EditAgendaMultiChoice));

    public EditAgendaMultiChoice()
    {
        InitializeComponent();
    }

    public ICommand DataChangedCommand
    {
        get => (ICommand)GetValue(DataChangedCommandProperty);
        set => SetValue(DataChangedCommandProperty, value);
    }

    public ICommand AddNewOptionCommand
    {
        get => (ICommand)GetValue(AddNewOptionCommandProperty);
        set => SetValue(AddNewOptionCommandProperty, value);
    }

    public ICommand RemoveOptionCommand
    {
        get => (ICommand)GetValue(RemoveOptionCommandProperty);
        set => SetValue(RemoveOptionCommandProperty, value);
    }
    private void AllowMultiSelectionSwitch_OnToggled(object sender, ToggledEventArgs e)
    {
        if (sender is not Switch)
        {
            return;
        }

        if (base.BindingContext is not McqQuestionAndNotes multiChoiceEntity)
        {
            return;
        }

        // The switch means "allow multiple selection", so on (true) stores SingleChoice false and
        // off stores true.
        multiChoiceEntity.SingleChoice = !e.Value;

        var viewModel = FindParentHelper.FindParentBindingContext<EditAgendaViewModel>(this);
        // With no view model found, the flag stays changed but is not revalidated.
        viewModel?.MultipleChoiceValidator(multiChoiceEntity);
    }

    private void RemoveOption_Tapped(object sender, EventArgs e)
    {
        if (sender is not Image svgImage)
        {
            return;
        }

        // The tapped image's context is the option itself, so the owning question is taken from a
        // parent binding context below.
        if (svgImage.BindingContext is not Option optionToRemove)
        {
            return;
        }

        var multiChoice = FindParentHelper.FindParentBindingContext<McqQuestionAndNotes>(this);
        if (multiChoice == null)
        {
            return;
        }

        var viewModel = FindParentHelper.FindParentBindingContext<EditAgendaViewModel>(this);
        // Only the option's Index and its question are passed, and the view model does the
        // removal.
        viewModel?.RemoveOption(optionToRemove.Index, multiChoice);
    }

    private void MultiChoice_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        var multiChoice = FindParentHelper.FindParentBindingContext<McqQuestionAndNotes>(this);

        if (multiChoice == null)
        {
            return;
        }

        var viewModel = FindParentHelper.FindParentBindingContext<EditAgendaViewModel>(this);
        // Every text change revalidates the whole question, not just the edited field.
        viewModel?.MultipleChoiceValidator(multiChoice);
    }
}
