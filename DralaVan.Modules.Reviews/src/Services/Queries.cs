/*
 * Builds the GraphQL requests for review snapshots: the current user, overview counts, paged
 * overview lists, one snapshot's full details, and three mutations that save answers or advance a
 * snapshot. Each method only assembles a GraphQLRequest from query text, an operation name and an
 * anonymous variables object, and the caller sends it. Shared selection text is kept in private
 * static strings and spliced into the query text. As a result, the detail query and all three
 * mutations request the same snapshot shape under the alias review. The overview lists use a
 * lighter per-row selection with no sections or answers.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GraphQL;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Services;

/// <summary>
/// Holds only static members. The nested classes read the outer class's private fragment strings
/// directly, and callers reach them as Queries.ReviewDetailsQueries and
/// Queries.ReviewOverviewQueries.
/// </summary>
public class Queries
{
    /// <summary>
    /// Takes no arguments and sets no Variables, so every call yields an equivalent request. The
    /// selected fields are the person fields used elsewhere plus position, isManager and
    /// adminContentVisibility.
    /// </summary>
    public static GraphQLRequest CurrentUserQuery()
    {
        // OperationName must equal the name after the query keyword, because GraphQL selects the
        // operation to run by that name.
        var query = new GraphQLRequest
        {
            Query = @"
                 query CurrentUser {
				    currentUser {
					    pk, hrisId, fullName, profileImageUrl, position, isManager, adminContentVisibility
				    }
                 }
			    ",
            OperationName = "CurrentUser"
        };
        return query;
    }

    /// <summary>
    /// Gets three counts in one round trip by requesting the snapshots field three times under
    /// different aliases. Without the aliases, the repeated field name would collide in the
    /// response. Only totalCount is selected, so no rows come back. forUser fills $forUserPk, which
    /// is declared Int! and must therefore be supplied. It drives the first two counts; the
    /// presubmit count takes no user argument.
    /// </summary>
    public static GraphQLRequest ReviewsOverviewCountsQuery(int forUser)
    {
        // Quotes are doubled in a verbatim string, so the server receives "-created" and "manager"
        // as GraphQL string literals. GraphQL ignores commas, so the trailing commas after the
        // state arguments are harmless.
        var query = @"
                query getReviewOverview($forUserPk: Int!) {
                    employeeInputReviews: snapshots(
                        orderBy: ""-created"",
                        forUser: $forUserPk,
                        state: 0,
                    ) {
                        totalCount
                    }
                    managerInputReviews: snapshots(
                        orderBy: ""-created"",
                        assignedToUser: $forUserPk,
                        state: 1,
                    ) {
                        totalCount
                    }
                    managerPresubmitReviews: snapshots(
                        orderBy: ""-created"",
                        canPresubmit: ""manager"",
                    ) {
                        totalCount
                    }
                }
                ";

        // The property name forUserPk must match the $forUserPk variable, because serialized
        // variables are bound to the query's variables by name.
        var queryObject = new GraphQLRequest
        {
            Query = query,
            OperationName = "getReviewOverview",
            Variables = new
            {
                forUserPk = forUser
            }
        };
        return queryObject;
    }

    /// <summary>
    /// Basic person fields pasted as text into forUser, reportsTo, manager and every answer
    /// responder. It is not a GraphQL fragment, so it is only valid inside a selection on a type
    /// that has these fields.
    /// </summary>
    private static readonly string _snapshotProfileFragment = @"
            pk
            hrisId
            fullName
            profileImageUrl
        ";

    /// <summary>
    /// Selects one section and up to 100 of its items; items past 100, options past 50 and
    /// calculated-rating members past 50 are not returned. Each item kind is selected through an
    /// inline fragment on its node type, and __typename tells the reader which kind each node is.
    /// Rating and calculated-rating items select no ordinal. The calculated kind also omits the
    /// manager and employee answer flags.
    /// </summary>
    private static readonly string _snapshotSectionFragment = @"
            title
            description
            managerOnly
            questions: items(first: 100) {
                edges {
                    node {
                        __typename
                        ... on TextQuestionItemNode {
                            type
                            pk
                            title
                            description
                            shortInput
                            canAnswer
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            ordinal
                        }
                        ... on RangeQuestionItemNode {
                            type
                            pk
                            title
                            description
                            start
                            end
                            startText
                            endText
                            canAnswer
                            allowDecimals
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            ordinal
                        }
                        ... on LikertQuestionItemNode {
                            type
                            pk
                            title
                            description
                            optionCount
                            style
                            canAnswer
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            ordinal
                        }
                        ... on MultiOptionQuestionItemNode {
                            type
                            pk
                            title
                            description
                            canAnswer
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            ordinal
                            singleChoice
                            options(first: 50) {
                                edges {
                                node {
                                    pk
                                    title
                                }
                                }
                            }
                        }
                        ... on BooleanQuestionItemNode {
                            type
                            pk
                            title
                            description
                            trueText
                            falseText
                            canAnswer
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            ordinal
                        }
                        ... on RatingItemNode {
                            pk
                            type
                            title
                            description
                            canAnswer
                            managerAnswerVisibility
                            managerCanAnswer
                            employeeCanAnswer
                            managerAnswerRequired
                            employeeAnswerRequired
                            rating: effectiveRating {
                                pk
                                name
                                title
                                description
                                options(first: 50) {
                                edges {
                                    node {
                                    pk
                                    label
                                    value
                                    }
                                }
                                }
                            }
                        }
                        ... on CalculatedRatingItemNode {
                            pk
                            type
                            title
                            description
                            canAnswer
                            maxValue
                            members(first: 50) {
                                totalCount
                                edges {
                                    node {
                                        pk
                                        weighting
                                        targetRatingItem {
                                            pk
                                            type
                                            ratingId
                                            title
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }";

    /// <summary>
    /// Full snapshot selection used by the detail query and all three mutations. Because it is an
    /// interpolated string, literal GraphQL braces are doubled and the two fragments above are
    /// inserted as text. Static initializers run in declaration order, so both fragment fields must
    /// stay above this one. If they were moved below, they would still be null here and would be
    /// inserted as empty text, leaving selections with no fields.
    /// </summary>
    private static readonly string _SnapshotNodeFragment = $@"
            pk
            state
            forUser {{
                {_snapshotProfileFragment}
                position
                isManager
                adminContentVisibility
                reportsTo {{
                    {_snapshotProfileFragment}
                }}
            }}
            managerUser: manager {{
                {_snapshotProfileFragment}
                position
                isManager
                adminContentVisibility
            }}
            reviewGroup: snapshotGroup {{
                pk
                title
                startDate
                endDate
                snapshotStates (first: 10) {{
                    edges {{
                        node {{
                            state
                            settings {{
                                title
                                employeeCanAnswer
                                managerCanAnswer
                                employeeCanPresubmit
                                managerCanPresubmit
                            }}
                        }}
                    }}
                }}
            }}
            showManagerAnswers
            canViewAnswers
            employeeHasPresubmittedAnswers
            managerHasPresubmittedAnswers
            sections(first: 100) {{
                edges {{
                    node {{
                        {_snapshotSectionFragment}
                    }}
                }}
            }}
            answers (first: 300) {{
                edges {{
                    node {{
                        ...on TextItemAnswerNode {{
                            answer
                            answerDataType
                            plainTextAnswer
                            item {{
                                pk
                                type
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on RangeItemAnswerNode {{
                            rangeAnswer: answer
                            item {{
                                pk
                                type
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on LikertItemAnswerNode {{
                            likertAnswer: answer
                            item {{
                                pk
                                type
                                style
                                optionCount
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on BooleanItemAnswerNode {{
                            booleanAnswer: answer
                            item {{
                                pk
                                type
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on MultiOptionItemAnswerNode {{
                            choices(first: 50) {{
                                edges {{
                                    node {{
                                        option {{
                                            pk
                                            title
                                        }}
                                    }}
                                }}
                            }}
                            item {{
                                pk
                                type
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on RatingItemAnswerNode {{
                            pk
                            choiceValue
                            choiceLabel
                            comment
                            item {{
                                pk
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                        ... on CalculatedRatingItemAnswerNode {{
                            value
                            item {{
                                pk
                                type
                            }}
                            responder {{
                                {_snapshotProfileFragment}
                            }}
                        }}
                    }}
                }}
            }}
        ";

    /// <summary>
    /// Every request here returns the snapshot under the alias review with the
    /// _SnapshotNodeFragment selection, so each response can be read the same way.
    /// </summary>
    public class ReviewDetailsQueries
    {
        /// <summary>
        /// Fills the required $reviewPk with reviewPk. The answers part returns at most 300
        /// answers. Range, Likert and boolean answers expose their answer field as rangeAnswer,
        /// likertAnswer and booleanAnswer, while text answers keep answer. Separate keys sidestep
        /// GraphQL's rule that one response key across the inline fragments must have compatible
        /// types.
        /// </summary>
        public static GraphQLRequest ReviewsDetailsQuery(int reviewPk)
        {
            var query = $@"
                    query review_details($reviewPk: Int!) {{
                        review: snapshot(pk: $reviewPk) {{
                            {_SnapshotNodeFragment}
                        }}
                    }}
                    ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "review_details",
                Variables = new
                {
                    reviewPk = reviewPk
                }
            };
            return queryObject;
        }
    
        /// <summary>
        /// Saves the answers and returns the updated snapshot in the same response. ToList copies
        /// answerData into a plain list, so later changes to the observable collection do not alter
        /// this request. A null collection makes ToList throw ArgumentNullException. An empty one
        /// sends an empty list, which the non-null list type [SnapshotAnswerInput]! still accepts.
        /// </summary>
        public static GraphQLRequest SaveReviewDetailsQuery(int pk, ObservableCollection<SnapshotAnswerInput> answerData)
        {
            var query =  $@"
                    mutation saveSnapshotAnswers($pk: Int!, $answers: [SnapshotAnswerInput]!) {{
                      answerSnapshot(pk: $pk, answers: $answers) {{
                        review: snapshot {{
                          {_SnapshotNodeFragment}
                        }}
                      }}
                    }}
                ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "saveSnapshotAnswers",
                Variables = new
                {
                    pk = pk,
                    answers = answerData.ToList()
                }
            };
            return queryObject;
        }

        /// <summary>
        /// Advances the snapshot through transitionSnapshotToNextState, which takes only the
        /// snapshot pk. The response carries the snapshot as it is after the transition, under
        /// review.
        /// </summary>
        public static GraphQLRequest ApproveSnapshotQuery(int pk)
        {
            var query = $@"
                    mutation approveSnapshot($pk: Int!) {{
                      transitionSnapshotToNextState(pk: $pk) {{
                        review: snapshot {{
                          {_SnapshotNodeFragment}
                        }}
                      }}
                    }}
                ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "approveSnapshot",
                Variables = new
                {
                    pk = pk
                }
            };
            return queryObject;
        }

        /// <summary>
        /// Calls presubmitManagerAnswers but aliases it as transitionSnapshotToNextState, so the
        /// response has the same top-level key and shape as ApproveSnapshotQuery's. The server
        /// argument is named snapshot rather than pk. $submit is a nullable Boolean, but this
        /// method always sends a value, true by default.
        /// </summary>
        public static GraphQLRequest PresubmitSnapshotQuery(int pk, bool submit = true)
        {
            var query = $@"
                    mutation presubmitManagerAnswers($pk: Int!, $submit: Boolean) {{
                        transitionSnapshotToNextState: presubmitManagerAnswers(snapshot: $pk, submit: $submit) {{
                            review: snapshot {{
                                {_SnapshotNodeFragment}
                            }}
                        }}
                    }}
                ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "presubmitManagerAnswers",
                Variables = new
                {
                    pk = pk,
                    submit = submit
                }
            };
            return queryObject;
        }
    }

    /// <summary>
    /// Paged list queries for the overview. Each list returns totalCount plus up to 50 rows built
    /// from _resultFragment.
    /// </summary>
    public class ReviewOverviewQueries
    {
        /// <summary>
        /// Returns the state 0 snapshots for forUser, 50 per page starting at offset: offset 0
        /// gives rows 1 to 50, offset 50 gives rows 51 to 100. More rows remain while offset plus
        /// rows received is below totalCount. The text is built by concatenation, not
        /// interpolation, so its braces are single; making it interpolated would require doubling
        /// them.
        /// </summary>
        public static GraphQLRequest EmployeeInputQuery(int forUser, int offset)
        {
            var query = @"
                    query employeeInput($forUserPk: Int, $offset: Int) {
                        reviews: snapshots(forUser: $forUserPk, state: 0, orderBy: ""-created"", first: 50, offset: $offset) {
                            " + _resultFragment + @"
                        }
                    }
                ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "employeeInput",
                Variables = new
                {
                    forUserPk = forUser,
                    offset = offset
                }
            };
            return queryObject;
        }

        /// <summary>
        /// Fetches two lists in one request: state 1 snapshots assigned to currentUser, and
        /// snapshots open to manager presubmission, which take no user argument. Both lists share
        /// the single $offset, so paging moves them together. With offset 50, each returns its rows
        /// 51 to 100, and the shorter list can run out while the other still has rows.
        /// </summary>
        public static GraphQLRequest ManagerInputQuery(int currentUser, int offset)
        {
            var query =  $@"
                    query managerInput($currentUserPk: Int, $offset: Int) {{
                        managerInputReviews: snapshots(orderBy: ""-created"", assignedToUser: $currentUserPk, state: 1, first: 50, offset: $offset) {{
                            {_resultFragment}
                        }}
                            managerPresubmitReviews: snapshots(orderBy: ""-created"", canPresubmit: ""manager"", first: 50, offset: $offset) {{
                            {_resultFragment}
                        }}
                    }}
                ";

            var queryObject = new GraphQLRequest
            {
                Query = query,
                OperationName = "managerInput",
                Variables = new
                {
                    currentUserPk = currentUser,
                    offset = offset
                }
            };
            return queryObject;
        }

        /// <summary>
        /// Per-row selection for the overview lists: ids, state, both people and the review group
        /// with its dates, but no sections or answers. Declaring it after the methods is fine,
        /// because static initialization completes before either method reads it.
        /// </summary>
        private static readonly string _resultFragment =
            @"
                totalCount
                edges {
                    node {
                        pk
                        state
                        forUser {
                            pk
                            hrisId
                            fullName
                            profileImageUrl
                            position
                            isManager
                            adminContentVisibility
                        }
                        managerUser: manager {
                            pk
                            hrisId
                            fullName
                            profileImageUrl
                            position
                            isManager
                            adminContentVisibility
                        }
                        reviewGroup: snapshotGroup {
                            pk
                            title
                            startDate
                            endDate
                        }
                    }
                }
            ";
    }
}
