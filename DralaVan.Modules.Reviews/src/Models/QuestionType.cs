/*
 * Base question model that deserializes into a subclass by whichever marker property the JSON
 * holds. Title falls back from the stored title to a localized label chosen by __typename, then to
 * a generic text. IsSupported checks the runtime class name against a fixed list.
 */
using System.Collections.Generic;
using System.Linq;
using JsonSubTypes;
using Newtonsoft.Json;
using DralaVan.Modules.Reviews.Helpers;

namespace DralaVan.Modules.Reviews.Models;

[JsonConverter(typeof(JsonSubtypes))]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(TextQuestionType), "ShortInput")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(BooleanQuestionType), "TrueText")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RangeQuestionType), "Start")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(MultiChoiceQuestionType), "SingleChoice")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(LikertQuestionType), "OptionCount")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RatingQuestionType), "Rating")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(CalculatedRatingQuestionType), "Members")]
public class QuestionType
{
    /// <summary>
    /// Backing value for Title; null or empty makes Title use the fallbacks.
    /// </summary>
    private string _title { get; set; }
    
    public string Title
    {
        get
        {
            if(!string.IsNullOrEmpty(_title))
                return _title;

            // For example, an untitled node whose __typename is FeedbackInfoItemNode gets the
            // ReviewFeedback text.
            if (__typename is not null && PerformanceTypeToTitleMap.ContainsKey(__typename))
                return PerformanceTypeToTitleMap[__typename];
            
            return TextHelper.GetText("NoQuestionTitle");
        }
        set
        {
            _title = value;
        }
    }
    
    /// <summary>
    /// Matched against the title map keys in Title's fallback.
    /// </summary>
    public string __typename { get; set; }
    public int Pk { get; set; }
    public string Type { get; set; }
    public int Ordinal { get; set; }
    public string Description { get; set; }
    public bool CanAnswer { get; set; }
    public int EmployeeCanAnswer { get; set; }
    public int ManagerCanAnswer { get; set; }
    public int ManagerAnswerVisibility { get; set; }
    public bool ManagerAnswerRequired { get; set; }
    public bool EmployeeAnswerRequired { get; set; }

    private static readonly List<string> SupportedQuestionTypes = new()
    {
        "TextQuestionType",
        "BooleanQuestionType",
        "RangeQuestionType",
        "CalculatedRatingQuestionType",
        "MultiChoiceQuestionType",
        "LikertQuestionType",
        "RatingQuestionType",
    };

    public bool IsSupported()
    {
        // Uses the runtime class name, so a plain QuestionType, which the list lacks, is
        // unsupported, and so is any subclass that is not listed.
        var thisType = GetType().Name;
        return SupportedQuestionTypes.Contains(thisType);
    }

    /// <summary>
    /// The values come from TextHelper once, when the class is initialized, and not on each Title
    /// read.
    /// </summary>
    private static readonly Dictionary<string, string> PerformanceTypeToTitleMap = new()
    {
        { "ObjectivesInfoItemNode", TextHelper.GetText("ReviewObjectives") },
        { "FeedbackInfoItemNode", TextHelper.GetText("ReviewFeedback") },
        { "RecognitionInfoItemNode", TextHelper.GetText("ReviewRecognitions") },
        { "OneOnOneInfoItemNode", TextHelper.GetText("Review1-on-1s") }
    };
}
