/*
 * Passes a multiple-choice question when its options list has enough titled options: at least two
 * for single choice, at least one otherwise. Blank or whitespace titles are skipped, and an empty
 * list fails.
 */
using System.Collections.ObjectModel;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Shared.Validators;

namespace DralaVan.Modules.OneOnOnes.Validators;

public class InvalidOptionsValidator<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }
        public bool SingleChoice { get; set; }

        public ObservableCollection<Option> OptionsList { get; set; }

        public bool Check(T value)
        {
            // Example: with SingleChoice and titles A, blank, B, the count goes 1 then 2, so the
            // check reaches 2 and passes at B.
            var reqLength = SingleChoice ? 2 : 1;
            var count = 0;
            // OptionsList must be set before Check runs, since enumerating null throws.
            foreach (var o in OptionsList)
            {
                if (string.IsNullOrWhiteSpace(o.Title))
                {
                    continue;
                }

                if (++count >= reqLength)
                {
                    return true;
                }
            }

            return false;
        }
    }
