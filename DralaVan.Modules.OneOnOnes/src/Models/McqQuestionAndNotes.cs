/*
 * Editable multiple-choice question that keeps its options in an observable list. Each option's
 * Index stays equal to its position as options are added and removed.
 */
using DralaVan.Shared.Validators;
using System.Collections.ObjectModel;

namespace DralaVan.Modules.OneOnOnes.Models;

public class McqQuestionAndNotes : QuestionAndNotes
{
    private bool _singleChoice;
    public bool SingleChoice
    {
        get => _singleChoice;
        set
        {
            _singleChoice = value;
            NotifyPropertyChanged(nameof(SingleChoice));
        }
    }

    public ObservableCollection<Option> OptionsList { get; set; }

    public void AddNewOption()
    {
        // The new option goes at the end, so its Index equals the count before adding, for example
        // 3 for a list of three.
        Option newOption = new Option { Title = "", Index = OptionsList.Count };
        OptionsList.Add(newOption);
    }

    public void RemoveOption(int optionToRemoveIndex)
    {
        OptionsList.RemoveAt(optionToRemoveIndex);

        // Renumbering starts at the removed slot: removing index 1 from four options turns the old
        // 2 and 3 into 1 and 2.
        for (int i = optionToRemoveIndex; i < OptionsList.Count; i++)
        {
            OptionsList[i].Index = i;
        }
    }

    private ValidatableObject<string> _multipleChoiceValidation;
    public ValidatableObject<string> MultipleChoiceValidation
    {
        get => _multipleChoiceValidation;
        set
        {
            _multipleChoiceValidation = value;
            NotifyPropertyChanged(nameof(MultipleChoiceValidation));
        }
    }
}
