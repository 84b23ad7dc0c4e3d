/*
 * Maps each ReviewOverviewState to display text and to a GraphQL request factory taking two ints
 * from ReviewOverviewQueries. Each lookup rebuilds its dictionary before reading it, so the text
 * is fetched through TextHelper again on every call and follows the current culture. A state with
 * no entry throws KeyNotFoundException.
 */
using GraphQL;
using DralaVan.Modules.Reviews.Enums;
using static DralaVan.Modules.Reviews.Services.Queries;


namespace DralaVan.Modules.Reviews.Helpers;

public static class ReviewTypeHelper
{
    private static Dictionary<ReviewOverviewState, string> _ReviewStateTextKey = new();
    private static Dictionary<ReviewOverviewState, Func<int, int, GraphQLRequest>> _ReviewStateListQueryDict = new();

    public static string ReviewStateText(ReviewOverviewState state)
    {
        // A fresh dictionary is needed before refilling, because Add on the existing one would
        // throw on duplicate keys.
        _ReviewStateTextKey = new Dictionary<ReviewOverviewState, string>();
        IntializeTextKeyMap();
        return _ReviewStateTextKey[state];
    }

    public static Func<int, int, GraphQLRequest> ReviewStateListQuery(ReviewOverviewState state)
    {
        // Rebuilt for the same reason as the text map: Add rejects keys already present.
        _ReviewStateListQueryDict = new Dictionary<ReviewOverviewState, Func<int, int, GraphQLRequest>>();
        IntializeListQueryMap();
        return _ReviewStateListQueryDict[state];
    }

    /// <summary>
    /// Fills both maps so they exist before the first lookup, which replaces them.
    /// </summary>
    static ReviewTypeHelper()
    {
        _ReviewStateTextKey = new Dictionary<ReviewOverviewState, string>();
        _ReviewStateListQueryDict = new Dictionary<ReviewOverviewState, Func<int, int, GraphQLRequest>>();
        IntializeTextKeyMap();
        IntializeListQueryMap();
    }

    private static void IntializeTextKeyMap()
    {
        _ReviewStateTextKey.Add(ReviewOverviewState.EmployeeInput, TextHelper.GetText("EmployeeReflection"));
        _ReviewStateTextKey.Add(ReviewOverviewState.ManagerInput, TextHelper.GetText("ManagerInput"));
    }

    private static void IntializeListQueryMap()
    {
        _ReviewStateListQueryDict.Add(ReviewOverviewState.EmployeeInput, ReviewOverviewQueries.EmployeeInputQuery);
        _ReviewStateListQueryDict.Add(ReviewOverviewState.ManagerInput, ReviewOverviewQueries.ManagerInputQuery);

    }
}
