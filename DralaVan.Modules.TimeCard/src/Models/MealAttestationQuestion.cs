/*
 * Observable meal attestation question with a display order, its options and an optional
 * dependency on another question's option.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public partial class MealAttestationQuestion : ObservableObject
    {
        public int QuestionId { get; set; }
        public string QuestionText { get; set; }
        public int QuestionOrder { get; set; }
        public int? DependsOnQuestionId { get; set; }
        public int? DependsOnQuestionOptionId { get; set; }
        public List<QuestionOption> QuestionOptions { get; set; }
        /// <summary>
        /// The generated IsVisible property raises PropertyChanged so bound views update. Nothing
        /// in this class computes it from the Depends fields.
        /// </summary>
        [ObservableProperty]
        private bool _isVisible;
    }
}
