/*
 * Holds one question with its employee, manager and other answer nodes, plus the current user's
 * role and visibility flags. The get, set and required checks test the employee flag first and the
 * manager flag second, so a user flagged as both is treated as the employee.
 */
namespace DralaVan.Modules.Reviews.Models;

public class QuestionAndAnswers
{
    public QuestionType Question { get; set; }
    public bool CurrentUserIsEmployee { get; set; }
    public bool CurrentUserIsManager { get; set; }
    public bool ShowEmployeeInput { get; set; }
    public bool ShowManagerInput { get; set; }
    public bool IsEmployeeAnswerVisible { get; set; }
    public bool IsManagerAnswerVisible { get; set; }
    public bool IsOtherAnswerVisible { get; set; }
    public bool ForUserHadChanceToAnswer { get; set; }
    public bool ForManagerHadChanceToAnswer { get; set; }
    public ConnectionNode<AnswerType> EmployeeAnswer { get; set; }
    public ConnectionNode<AnswerType> ManagerAnswer { get; set; }
    public ConnectionNode<AnswerType> OtherAnswer { get; set; }
    
    public bool NotRequiredForCurrentUser => !IsRequiredForCurrentUser();
    public bool RequiredForCurrentUser => IsRequiredForCurrentUser();
    
    /// <summary>
    /// Returns null when the user is neither employee nor manager; for either role the matching
    /// answer wrapper must be non-null.
    /// </summary>
    public AnswerType GetCurrentUserAnswer()
    {
        if (CurrentUserIsEmployee) 
            return EmployeeAnswer.Node;
        
        if (CurrentUserIsManager) 
            return ManagerAnswer.Node;

        return null;
    }

    /// <summary>
    /// For a user with neither role, the answer is not stored.
    /// </summary>
    public void SetCurrentUserAnswer(AnswerType answer)
    {
        if (CurrentUserIsEmployee)
            EmployeeAnswer.Node = answer;
        
        else if (CurrentUserIsManager)
            ManagerAnswer.Node = answer;
    }

    public bool HasCurrentUserAnswered()
    {
        // Unlike GetCurrentUserAnswer, a user with neither role falls through to the manager
        // answer here.
        var currentUserAnswer = CurrentUserIsEmployee ? EmployeeAnswer.Node : ManagerAnswer.Node;
        return currentUserAnswer is not null && currentUserAnswer.HasValidAnswer();
    }

    public bool IsRequiredForCurrentUser()
    {
        if (CurrentUserIsEmployee)
            return Question.EmployeeAnswerRequired;
        
        if (CurrentUserIsManager)
            return Question.ManagerAnswerRequired;

        return false;
    }
}
