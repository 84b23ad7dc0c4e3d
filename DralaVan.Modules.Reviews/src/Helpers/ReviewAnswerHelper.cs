/*
 * Static rules for which answers a review screen shows and whose answer is whose. Roles come from
 * comparing the current user's Pk with the employee (for-user) Pk and the manager Pk, and answers
 * are picked from a flat list by question Pk and responder Pk. The visibility rules join the
 * caller's permission ints, compared against Permissions.No, with per-state settings from the
 * snapshot state list, whose order stands for the workflow order.
 */
using DralaVan.Modules.Reviews.Enums;
using Permissions = DralaVan.Modules.Reviews.Enums.Permissions;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Helpers;

public class ReviewAnswerHelper
{
    /// <summary>
    /// Both this and GetManagerInputVisible need the role match and canAnswer together; a false
    /// canAnswer hides input even from the right user.
    /// </summary>
    public static bool GetEmployeeInputVisible(int currentUserPk, int forUserPk, bool canAnswer)
    {
        // If the current user is the 'for user' then they should see employee input
        var currentUserIsEmployee = currentUserPk == forUserPk;
        return currentUserIsEmployee && canAnswer;
    }

    public static bool GetManagerInputVisible(int currentUserPk, int managerUserPk, bool canAnswer)
    {
        var currentUserIsManager = currentUserPk == managerUserPk;
        return currentUserIsManager && canAnswer;
    }

    /// <summary>
    /// When several answers match it keeps the last in list order; with no match or a null list it
    /// returns a fresh empty node. Each entry needs non-null Node, Item and Responder or the loop
    /// throws.
    /// </summary>
    public static ConnectionNode<AnswerType> GetEmployeeAnswer(int forUserPk, List<ConnectionNode<AnswerType>> answers,
        int questionPk)
    {
        var answer = new ConnectionNode<AnswerType>();
        if (answers == null) return answer;
        foreach (var response in answers)
        {
            if (response.Node.Item.Pk == questionPk && response.Node.Responder.Pk == forUserPk) answer = response;
        }

        return answer;
    }

    /// <summary>
    /// Same scan as GetEmployeeAnswer, keyed on the manager Pk; if the manager and employee Pks are
    /// equal, both return the same answer.
    /// </summary>
    public static ConnectionNode<AnswerType> GetManagerAnswer(int managerUserPk, List<ConnectionNode<AnswerType>> answers,
        int questionPk)
    {
        var answer = new ConnectionNode<AnswerType>();
        if (answers == null) return answer;
        foreach (var response in answers)
        {
            if (response.Node.Item.Pk == questionPk && response.Node.Responder.Pk == managerUserPk) answer = response;
        }

        return answer;
    }

    /// <summary>
    /// True for a viewer who is not filling in employee input, when employeeCanAnswer is any value
    /// other than No and at least one snapshot state lets the employee answer; snapshotStates must
    /// not be null.
    /// </summary>
    public static bool IsEmployeeAnswerVisible(bool isEmployeeInputVisible, int employeeCanAnswer, List<ConnectionNode<SnapshotStates>> snapshotStates)
    {
        var reviewHasEmployeeAnswerableQuestions =
            snapshotStates.Exists(s => s.Node.Settings.EmployeeCanAnswer);
        
        return (!isEmployeeInputVisible && employeeCanAnswer != (int)Permissions.No) &&
               reviewHasEmployeeAnswerableQuestions;
    }

    public static bool IsManagerAnswerVisible(bool isManagerInputVisible, int managerCanAnswer, List<ConnectionNode<SnapshotStates>> snapshotStates,
        int currentState)
    {
        // In EmployeeSubmission only that state's own ManagerCanAnswer setting counts and the
        // other arguments are ignored; the list must contain an EmployeeSubmission entry, or the
        // Node access throws.
        if (currentState == (int)ReviewStates.EmployeeSubmission)
        {
            return snapshotStates.Find(s => s.Node.State == (int)ReviewStates.EmployeeSubmission).Node.Settings.ManagerCanAnswer;
        }
        // In other states the rule mirrors IsEmployeeAnswerVisible, for the manager.
        var reviewHasManagerAnswerableQuestions =
            snapshotStates.Exists(s => s.Node.Settings.ManagerCanAnswer);
        return (!isManagerInputVisible && managerCanAnswer != (int)Permissions.No) &&
               reviewHasManagerAnswerableQuestions;
    }

    /// <summary>
    /// Compares positions in Edges: with [EmployeeSubmission (employee can answer),
    /// ManagerApproval], currentState ManagerApproval gives 1 &gt; 0, true, while
    /// EmployeeSubmission gives 0 &gt; 0, false.
    /// </summary>
    public static bool ForUserHadChanceToAnswer(Connection<SnapshotStates> snapshotStates, int currentState)
    {
        // We need to find where in the list of states this snapshot users currentState
        var currentStateIndex = snapshotStates.Edges.FindIndex(s => s.Node.State == currentState);
        // Then we need to find the first state where the employee can answer
        var employeeCanAnswerFirstIndex =
            snapshotStates.Edges.FindIndex(s => s.Node.Settings.EmployeeCanAnswer);

        if (employeeCanAnswerFirstIndex == -1)
            return false;

        // A currentState absent from the list gives index -1 and so false.
        return currentStateIndex > employeeCanAnswerFirstIndex;
    }

    /// <summary>
    /// A null manager leaves only showManagerAnswer deciding; currentUser is read only when manager
    /// is set, and must then be non-null.
    /// </summary>
    public static bool ForManagerHadChanceToAnswer(bool showManagerAnswer, UserProfileType manager, UserProfileType currentUser)
    {
        return showManagerAnswer || (manager != null && manager.Pk == currentUser.Pk);
    }

    /// <summary>
    /// Finds an answer to the question from any responder who is neither the employee nor the
    /// manager, keeping the last such answer in list order.
    /// </summary>
    public static ConnectionNode<AnswerType> GetOtherAnswer(List<ConnectionNode<AnswerType>> answers, int forUserPk,
        int managerUserPk, int questionPk)
    {
        var answer = new ConnectionNode<AnswerType>();
        if (answers == null) return answer;
        foreach (var response in answers)
        {
            if (response.Node.Item.Pk == questionPk && response.Node.Responder.Pk != forUserPk &&
                response.Node.Responder.Pk != managerUserPk)
                answer = response;
        }

        return answer;
    }

    /// <summary>
    /// True when any question in any section must be answered by the current user, as employee or
    /// manager, and that role's permission is not No; null sections give false.
    /// </summary>
    public static bool ShowOptionalTags(Connection<SectionsType> sections, int forUserPk, int managerUserPk,
        int currentUserPk)
    {
        if (sections == null) return false;

        var currentUserIsEmployee = currentUserPk == forUserPk;
        var currentUserIsManager = currentUserPk == managerUserPk;

        foreach (var section in sections.Edges)
        {
            // Because && binds tighter than ||, each role forms its own required, role-match and
            // permission group.
            if (section.Node.Questions.Edges.Any(question =>
                    question.Node.EmployeeAnswerRequired && currentUserIsEmployee &&
                    question.Node.EmployeeCanAnswer != (int)Permissions.No
                    || question.Node.ManagerAnswerRequired && currentUserIsManager &&
                    question.Node.ManagerCanAnswer != (int)Permissions.No))
                return true;
        }

        return false;
    }
}
