/*
 * Multiple-choice question shape whose options come as a connection, plus the Option item and an
 * input carrying one option value.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class McqTypedQuestion : TypedQuestion
{
    public bool SingleChoice { get; set; }

    public Connection<Option> Options { get; set; } 
}

public class Option
{
    public int Index { get; set; }
    public int? Pk { get; set; }
    public string Title { get; set; }
} 

public class MultipleChoiceInput
{
    public int Option { get; set; }
}
