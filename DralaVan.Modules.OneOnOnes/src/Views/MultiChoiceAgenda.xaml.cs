/*
 * Turns answers to a multiple-choice agenda question into a OneOnOneNotesInput and passes it to
 * the nearest parent OneOnOneDetailsViewModel. Single-answer questions submit the one newly
 * checked radio option. Multiple-answer questions rebuild the full choice list on each tap, adding
 * or removing the tapped option against the saved notes.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class MultiChoiceAgenda : ContentView
{
    public MultiChoiceAgenda()
    {
      InitializeComponent();
    }

    private void SingleChoice_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
    {
      // The radio handler reads this view's own binding context, while the tap handler looks up
      // the nearest parent QuestionAndNotes instead.
      var questionAndNotes = BindingContext as McqQuestionAndNotes;
      if (questionAndNotes != null)
      {
        var viewmodel = FindParentHelper.FindParentBindingContext<OneOnOneDetailsViewModel>(this);
        var radio = sender as RadioButton;
        // CheckedChanged also fires for the radio button being unchecked, and when the saved
        // notes check it (also in a multiple-answer question's hidden radio list), so only a
        // newly checked option of a single-answer question that differs from the saved choice
        // submits it.
        if (radio != null && radio.IsChecked && questionAndNotes.SingleChoice
            && (questionAndNotes.CurrentUserNotes as McqNotesType)?.Choices?.Edges.FirstOrDefault()?.Node?.Option?.Pk != ((Option)radio.BindingContext).Pk)
          if (viewmodel != null)
          {
            var notes = new OneOnOneNotesInput
            {
              QuestionId = questionAndNotes.Pk ?? -1,
              Choices = new List<MultipleChoiceInput>()
            };
            var option = (Option) radio.BindingContext;
            var optionAsInput = new MultipleChoiceInput
            {
              Option = option.Pk!.Value
            };
            notes.Choices.Add(optionAsInput);
            // Only the single chosen option is sent, replacing the whole list rather than adding
            // to the saved one.
            viewmodel.HandleNotesChange(notes, false, singleChoice: true);
          }
      }
    }

    private void MultiChoiceCheckbox_Tapped(object sender, System.EventArgs e)
    {
      var grid = sender as Grid;
      var option = (Option) grid?.BindingContext;

      var questionAndNotes = FindParentHelper.FindParentBindingContext<QuestionAndNotes>(this);

      // A tap is ignored when no question is found or the question is not editable.
      if (questionAndNotes is not {IsEditable: true})
      {
        return;
      }

      var mcqNotesType = (McqNotesType) questionAndNotes.CurrentUserNotes;
      var notes = new OneOnOneNotesInput
      {
        QuestionId = questionAndNotes.Pk ?? -1,
        Choices = new List<MultipleChoiceInput>()
      };
      // Tapping toggles the option: with saved choices 3 and 5, tapping 5 leaves only 3 and the
      // add below is skipped; tapping 7 keeps 3 and 5 and then adds 7.
      if (mcqNotesType?.Choices?.Edges?.Count > 0)
      {
        notes.Choices = GetExistingOptions(mcqNotesType, option);
      }

      // With no saved edges this is null, and `is not true` counts that as not found, so the
      // option is added.
      var wasFound = mcqNotesType?.Choices?.Edges?.Exists(edge => edge.Node.Option.Pk == option.Pk);
      if (wasFound is not true)
      {
        var optionAsInput = new MultipleChoiceInput
        {
          Option = option.Pk!.Value
        };
        notes.Choices.Add(optionAsInput);
      }
      var viewmodel = FindParentHelper.FindParentBindingContext<OneOnOneDetailsViewModel>(this);
      viewmodel?.HandleNotesChange(notes);
    }

    private List<MultipleChoiceInput> GetExistingOptions(McqNotesType mcqNotesType, Option option)
    {
      // Every saved choice except the tapped option is copied into a new input.
      return mcqNotesType.Choices.Edges.Where(edge => edge.Node.Option.Pk != option.Pk)
        .Select(edge => new MultipleChoiceInput
        {
          Option = edge.Node.Option.Pk!.Value
        }).ToList();
    }
  }
