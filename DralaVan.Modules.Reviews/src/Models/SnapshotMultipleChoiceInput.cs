/*
 * One selected option key inside a multiple-choice snapshot answer.
 */
namespace DralaVan.Modules.Reviews.Models;

public class SnapshotMultipleChoiceInput
{
    public int option { get; set; }
}
