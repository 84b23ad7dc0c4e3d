/*
 * Holds a question's id, its text and its option list, and records no chosen option.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.TimeCard.Models
{
    public class MealAttestationAnswer
    {
        public int QuestionId { get; set; }
        public string QuestionText { get; set; }
        public List<QuestionOption> QuestionOptions { get; set; }
    }
}
