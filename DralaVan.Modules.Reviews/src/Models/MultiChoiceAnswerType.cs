/*
 * Multiple-choice answer models: a Choice wraps a selected option, and the answer turns its
 * connection of choices into a list of option keys for the snapshot.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.Reviews.Models;

public class Choice
{
    public string Id { get; set; }
    public Options Option { get; set; }
}

public class Text
{
    public string Id { get; set; }
}

public class MultiChoiceAnswerType : AnswerType
{
    public Connection<Choice> Choices { get; set; }
    
    public override object GetAnswerValue() => Choices;

    /// <summary>
    /// Valid only when at least one choice edge is present.
    /// </summary>
    public override bool HasValidAnswer() => Choices is not null && Choices.Edges.Count > 0;

    public override SnapshotAnswerInput ToSnapshotAnswerInput()
    {
        var selectedChoices = new List<SnapshotMultipleChoiceInput>();
        // Each edge becomes one entry keyed by its option's Pk, and the entries keep the edge
        // order.
        foreach (var choice in Choices.Edges)
        {
            selectedChoices.Add(new SnapshotMultipleChoiceInput
            {
                option = choice.Node.Option.Pk
            });
        }
            
        return new SnapshotAnswerInput
        {
            item = Item.Pk,
            choices = selectedChoices
        };
    }
}
