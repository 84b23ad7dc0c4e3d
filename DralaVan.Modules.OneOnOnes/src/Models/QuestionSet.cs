/*
 * Mirrors the questionSet selection: its creator, description, change permission and a connection
 * of typed questions.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class QuestionSet
{
    public bool CanChange { get; set; }

    public UserProfileType Creator { get; set; }

    public string Description { get; set; }

    public Connection<TypedQuestion> TypedQuestions { get; set; }
}
