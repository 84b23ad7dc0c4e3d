/*
 * Holds one answer to a review item and gives it value equality: two inputs match when their item,
 * answer, comment and the ordered option values of their choices match, while answerDataType is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Modules.Reviews.Models
{
    public class SnapshotAnswerInput : IEquatable<SnapshotAnswerInput>
    {
        public bool Equals(SnapshotAnswerInput other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.item == other.item || this.item.Equals(other.item)) &&
                (this.answer == other.answer || (this.answer != null && this.answer.Equals(other.answer))) &&
                (this.comment == other.comment || (this.comment != null && this.comment.Equals(other.comment))) &&
                (this.choices == other.choices || (this.choices != null && other.choices != null && this.choices.Select(c => c.option).SequenceEqual(other.choices.Select(c => c.option))));
        }

        public override bool Equals(object obj)
        {
            // An argument of any other type becomes null here and so returns false.
            return this.Equals(obj as SnapshotAnswerInput);
        }

        public int item { get; set; }
        public object answer { get; set; }
        public int? answerDataType { get; set; }
        public List<SnapshotMultipleChoiceInput> choices { get; set; }
        public string comment { get; set; }
    }
}
