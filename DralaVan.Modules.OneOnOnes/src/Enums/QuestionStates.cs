/*
 * Names a question's two states, draft (0) and published (1).
 */
namespace DralaVan.Modules.OneOnOnes.Enums
{
    public enum QuestionStates
    {
        Draft = 0,
        Published = 1,
    }
}
