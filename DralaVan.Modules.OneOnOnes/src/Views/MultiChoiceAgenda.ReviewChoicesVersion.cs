/*
 * Handles taps on the choices of a multiple-choice agenda question by setting each choice's
 * IsSelected flag. When the question's selection type parses as MustEqual or OneCheckRequired and
 * the current user's notes hold no choices yet, a tap always selects. In every other case it flips
 * the flag. Neither branch acts unless CurrentUser is a ZallariaUser.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using System;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class MultiChoiceAgenda : ContentView
{
	public MultiChoiceAgenda()
	{
        InitializeComponent();
	}

    private void MultiChoiceCheckbox_Tapped(object sender, TappedEventArgs e)
    {
        // If any condition here fails, the tap falls through to the toggle branch below.
        if (sender is Grid grid
            && grid.BindingContext is MCQAndNotesQuestionChoice choice
            && CurrentUserQuestionAndNotes is McqQuestionAndNotes question
            && CurrentUser is DralaVan.Shared.ZallariaUser currentUser
            && Enum.TryParse<ReviewMultiChoiceSelectionType>(question?.Q?.MultiChoiceSelectionType, out var selectionType)
            && (selectionType is ReviewMultiChoiceSelectionType.MustEqual
                || selectionType is ReviewMultiChoiceSelectionType.OneCheckRequired)
            && question?.CurrentUserNotes?.Choices?.Any() != true)
        {
            // A tap on a choice that is already selected keeps it selected rather than clearing
            // it.
            choice.IsSelected = true;
        }
        else if (sender is Grid grid1
            && grid1.BindingContext is MCQAndNotesQuestionChoice choice1
            && CurrentUser is DralaVan.Shared.ZallariaUser currentUser1)
        {
            choice1.IsSelected = !choice1.IsSelected;
        }
    }
}
