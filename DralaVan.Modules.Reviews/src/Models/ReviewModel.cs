/*
 * Both mutation wrappers and the query wrapper hold the same ReviewModel, so the answer and
 * transition results deserialize into the same review shape as a query. The review holds its
 * state, group, both users, sections of questions and a flat connection of answers.
 */
namespace DralaVan.Modules.Reviews.Models;

public class ApproveSnapshotMutation
{
    public ReviewModelQuery transitionSnapshotToNextState { get; set; }
}

public class AnswerSnapshotMutation
{
    public ReviewModelQuery answerSnapshot { get; set; }
}

public class ReviewModelQuery
{
    public ReviewModel Review { get; set; }
}

public class ReviewModel
{
    public int Pk { get; set; }
    public int State { get; set; }
    public bool ShowManagerAnswers { get; set; }
    public bool CanViewAnswers { get; set; }
    public bool EmployeeHasPresubmittedAnswers { get; set; }
    public bool ManagerHasPresubmittedAnswers { get; set; }
    public ReviewGroupType ReviewGroup { get; set; }
    public UserProfileType ForUser { get; set; }
    public UserProfileType ManagerUser { get; set; }
    public Connection<SectionsType> Sections { get; set; }
    public Connection<AnswerType> Answers { get; set; }
}
