/*
 * Holds a feedback request shown to a responder: who the subject and requestor are, the topic, the
 * question and the response, plus read-only strings for display.
 */
using System;
using DralaVan.Modules.TasksAndNotifications.Helpers;

namespace DralaVan.Modules.TasksAndNotifications.Models;

public class FeedbackDetails
{
    public Guid FeedbackDistributionUid { get; set; }
    public Guid FeedbackResponseUid { get; set; }
    public long SubjectEmployeeNumber { get; set; }
    public string SubjectFirstName { get; set; }
    public string SubjectLastName { get; set; }
    public string SubjectFullName { get; set; }
    public string SubjectDesignation { get; set; }
    public string Topic { get; set; }
    public string RequestorFirstName { get; set; }
    public string RequestorLastName { get; set; }
    public string RequestorFullName { get; set; }
    public string RequestorDesignation { get; set; }
    public DateTime FeedbackRequestDate { get; set; }
    /// <summary>
    /// "MMMM dd, yyyy" gives the full month name, a two-digit day and a four-digit year in the
    /// current culture.
    /// </summary>
    public string DisplayFeedbackRequestDate => FeedbackRequestDate.ToString("MMMM dd, yyyy");
    /// <summary>
    /// A null first name still leaves a trailing space after the localized NoteFrom text.
    /// </summary>
    public string DisplayNoteFrom => TextHelper.GetText("NoteFrom") + " " + RequestorFirstName;
    public string Question { get; set; }
    /// <summary>
    /// Wraps the question in double quotes; a null Question yields just the two quote marks.
    /// </summary>
    public string QuestionFormatted => "\"" + Question + "\"";
    public Guid FeedbackQuestionUid { get; set; }
    public string Response { get; set; }
}
