/*
 * Builds and reads Likert answer labels. GetLikertScaleLabels picks one of eight seven-step label
 * styles by id and keeps the positions that ChoicesToLabelsMap lists for the option count;
 * GetLikertAnswer then looks an answer id up in that dictionary. The keys are positions on the
 * full seven-step scale rather than 0 to n-1, so a lookup only succeeds for ids that use the same
 * positions. All labels are resolved through TextHelper once, when the static list is built, so a
 * later culture change does not alter them.
 */
namespace DralaVan.Modules.Reviews.Helpers;

public class LikertScaleHelper
{
    /// <summary>
    /// Returns the label for the id, or an empty string when the id is not a key; for the
    /// three-option subset {1,3,5}, id 2 gives "". The labels argument must not be null, and
    /// GetLikertScaleLabels returns null for an unknown style or option count.
    /// </summary>
    public static string GetLikertAnswer(Dictionary<int, string> labels, int likertAnswerId)
    {
        if (labels.TryGetValue(likertAnswerId, out var likertOption))
            return likertOption;

        return "";
    }

    /// <summary>
    /// Each style is a dictionary with an int under "id" and a seven-item List&lt;string&gt; under
    /// "labels"; both are stored as object, so GetLikertScaleLabels casts them back, and a value of
    /// any other type would make that cast throw.
    /// </summary>
    static readonly List<Dictionary<string, object>> LikertStyles = new()
    {
        new() { { "id", 0 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelStronglyDisagree"),
                TextHelper.GetText("LabelDisagree"),
                TextHelper.GetText("LabelSlightlyDisagree"),
                TextHelper.GetText("LabelNeutral"),
                TextHelper.GetText("LabelSlightlyAgree"),
                TextHelper.GetText("LabelAgree"),
                TextHelper.GetText("LabelStronglyAgree"),
            } } },
        new() { { "id", 1 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelVeryLow"),
                TextHelper.GetText("LabelLow"),
                TextHelper.GetText("LabelSomewhatLow"),
                TextHelper.GetText("LabelModerate"),
                TextHelper.GetText("LabelSomewhatHigh"),
                TextHelper.GetText("LabelHigh"),
                TextHelper.GetText("LabelVeryHigh"),
            } } },
        new() { { "id", 2 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelVeryRarely"),
                TextHelper.GetText("LabelRarely"),
                TextHelper.GetText("LabelSomewhatRarely"),
                TextHelper.GetText("LabelSometimes"),
                TextHelper.GetText("LabelSomewhatFrequently"),
                TextHelper.GetText("LabelFrequently"),
                TextHelper.GetText("LabelVeryFrequently"),
            } } },
        new() { { "id", 3 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelNotAtAllImportant"),
                TextHelper.GetText("LabelNotImportant"),
                TextHelper.GetText("LabelSlightlyNotImportant"),
                TextHelper.GetText("LabelNeutral"),
                TextHelper.GetText("LabelSlightlyImportant"),
                TextHelper.GetText("LabelImportant"),
                TextHelper.GetText("LabelVeryImportant"),
            } } },
        new() { { "id", 4 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelVeryPoor"),
                TextHelper.GetText("LabelPoor"),
                TextHelper.GetText("LabelSomewhatPoor"),
                TextHelper.GetText("LabelAverage"),
                TextHelper.GetText("LabelSomewhatGood"),
                TextHelper.GetText("LabelGood"),
                TextHelper.GetText("LabelVeryGood"),
            } } },
        new() { { "id", 5 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelVeryUnlikely"),
                TextHelper.GetText("LabelUnlikely"),
                TextHelper.GetText("LabelSomewhatUnlikely"),
                TextHelper.GetText("LabelAverage"),
                TextHelper.GetText("LabelSomewhatLikely"),
                TextHelper.GetText("LabelLikely"),
                TextHelper.GetText("LabelVeryLikely"),
            } } },
        new() { { "id", 6 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelBadlyMissed"),
                TextHelper.GetText("LabelMissed"),
                TextHelper.GetText("LabelSlightlyMissed"),
                TextHelper.GetText("LabelMetExpectations"),
                TextHelper.GetText("LabelSlightlyExceeded"),
                TextHelper.GetText("LabelExceeded"),
                TextHelper.GetText("LabelFarExceeded"),
            } } },
        new() { { "id", 7 }, { "labels", new List<string>()
            {
                TextHelper.GetText("LabelMajorWeakness"),
                TextHelper.GetText("LabelNeedsImprovement"),
                TextHelper.GetText("LabelSomewhatFunctional"),
                TextHelper.GetText("LabelFunctional"),
                TextHelper.GetText("LabelHighFunctional"),
                TextHelper.GetText("LabelGood"),
                TextHelper.GetText("LabelMajorStrength"),
            } } }
    };

    /// <summary>
    /// Maps option counts 3 to 7 to the scale positions kept; the middle position 3 appears only
    /// for the odd counts, so 4 options keep 0, 1, 5, 6 and skip the middle.
    /// </summary>
    static readonly Dictionary<int, int[]> ChoicesToLabelsMap = new()
    {
        { 3, new[] { 1, 3, 5 } },
        { 4, new[] { 0, 1, 5, 6 } },
        { 5, new[] { 0, 1, 3, 5, 6 } },
        { 6, new[] { 0, 1, 2, 4, 5, 6 } },
        { 7, new[] { 0, 1, 2, 3, 4, 5, 6 } },
    };

    /// <summary>
    /// Returns a position-to-label dictionary, or null when no style has this id or the option
    /// count is outside 3 to 7; style 0 with 3 options gives keys 1, 3, 5 holding the
    /// LabelDisagree, LabelNeutral and LabelAgree texts.
    /// </summary>
    public static Dictionary<int, string> GetLikertScaleLabels(int styleId, int optionCount)
    {
        var currentStyle = LikertStyles.Find(s => (int)s["id"] == styleId);
        if (currentStyle != null)
        {
            Dictionary<int, string> subsetLabels = new();
            var labels = (List<string>)currentStyle["labels"];
            if (ChoicesToLabelsMap.TryGetValue(optionCount, out var optionIndices))
            {
                foreach (var index in optionIndices)
                {
                    // This check drops positions beyond the label list; with seven labels per
                    // style and no index above 6, nothing is dropped.
                    if (index >= 0 && index < labels.Count)
                    {
                        // Indices are distinct within each array, so Add never meets a duplicate
                        // key, and a fresh dictionary is built on each call.
                        subsetLabels.Add(index, labels[index]);
                    }
                }

                return subsetLabels;
            }
        }

        return null;
    }
}
