/*
 * Holds a note's optional id, numeric type and text.
 */
using System;

namespace DralaVan.Shared.Models.TimeCard
{
    public class Note
    {
        public Guid? NoteId {get;set;}
        public int NoteTypeId {get;set;}
        public string NoteText {get;set;}
    }
}
