/*
 * Section as received, with its title, description, manager-only flag and a connection of
 * questions.
 */
namespace DralaVan.Modules.Reviews.Models;

public class SectionsType
{
    public string Title { get; set; }
    public string Description { get; set; }
    public bool ManagerOnly { get; set; }
    public Connection<QuestionType> Questions { get; set; }
}
