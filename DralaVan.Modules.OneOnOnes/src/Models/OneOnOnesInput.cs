/*
 * Defines the input shapes sent with one-on-one mutations. An agenda holds a name, a description,
 * plain questions with notes, and typed questions with options and notes; it is used by the agenda
 * publish request. Per-question notes are used by the bulk notes save. The types nest rather than
 * refer to each other by key, so one agenda object carries its whole tree of questions, options
 * and notes.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.OneOnOnes.Models
{
    public class OneOnOneNoteInput
    {
        public string Answer { get; set; }

        public IReadOnlyList<OneOnOneMultipleChoiceInput> Choices { get; set; }

        public int Creator { get; set; }
    }

    public class OneOnOneMultipleChoiceInput
    {
        public IReadOnlyList<OptionInput> Options { get; set; }
    }

    public class OptionInput
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// A typed question as sent in an agenda. Pk is nullable, so a question can be sent with no
    /// key. Start, End, StartText and EndText describe a range scale, and SingleChoice and Options
    /// describe a choice question.
    /// </summary>
    public class OneOnOneQuestionInput
    {
        public int? Pk { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public int State { get; set; }

        public string Description { get; set; }

        public string ShortTitle { get; set; }

        public bool ShortInput { get; set; }

        public float Start { get; set; }

        public float End { get; set; }

        public string StartText { get; set; }

        public string EndText { get; set; }

        public bool AllowDecimals { get; set; }

        public int OptionCount { get; set; }

        public int Style { get; set; }

        public bool SingleChoice { get; set; }

        public List<OptionInput> Options { get; set; }

        public List<OneOnOneNoteInput> Notes { get; set; }
    }

    public class NoteInput
    {
        public string Content { get; set; }

        public int Creator { get; set; }
    }

    /// <summary>
    /// A plain agenda question. Unlike OneOnOneQuestionInput, its Pk is a non-nullable int, so it
    /// always carries a key, and that key is zero when it is left unset.
    /// </summary>
    public class QuestionInput
    {
        public string Content { get; set; }

        public string Description { get; set; }

        public int Pk { get; set; }

        public int State { get; set; }
        
        public IReadOnlyList<NoteInput> Notes { get; set; }
    }

    public class OneOnOneAgendaInput
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public IReadOnlyList<QuestionInput> Questions { get; set; }

        public List<OneOnOneQuestionInput> TypedQuestions { get; set; }
    }

    /// <summary>
    /// One entry in the list sent by the bulk notes save. QuestionId picks the question, and Answer
    /// is typed object, so it can hold text or a number.
    /// </summary>
    public class OneOnOneNotesInput
    {
        public int QuestionId { get; set; }

        public object Answer { get; set; }

        public List<MultipleChoiceInput> Choices { get; set; }
    }
}
